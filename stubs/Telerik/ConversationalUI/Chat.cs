// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.ConversationalUI (assembly
// Telerik.XamarinForms.ConversationalUI): RadChat, Author, ChatItem, TextMessage, IChatItemConverter,
// ChatItemConverterContext and ChatItemTemplateSelector. The chat lists its items (the ItemsSource data
// items turned into chat items by ItemConverter) each from ItemTemplateSelector, and has an entry for
// Message: sending it runs SendMessageCommand with the text, then adds a TextMessage by Author, or, with an
// ItemsSource list and a converter, the data item that the converter makes of the text (as RadChat does).
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.ConversationalUI
{
    /// <summary>Who wrote a chat item.</summary>
    public class Author : INotifyPropertyChanged
    {
        private string name;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }
    }

    /// <summary>An item of the chat; Data is the data item it was made from.</summary>
    public abstract class ChatItem : INotifyPropertyChanged
    {
        private Author author;
        private object data;

        public event PropertyChangedEventHandler PropertyChanged;

        public Author Author
        {
            get => author;
            set => Set(ref author, value);
        }

        public object Data
        {
            get => data;
            set => Set(ref data, value);
        }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class TextMessage : ChatItem
    {
        private string text;

        public string Text
        {
            get => text;
            set => Set(ref text, value);
        }
    }

    public class ChatItemConverterContext
    {
        public ChatItemConverterContext(RadChat chat)
        {
            Chat = chat;
        }

        public RadChat Chat { get; }
    }

    /// <summary>Turns the data items of ItemsSource into chat items, and typed messages into data items.</summary>
    public interface IChatItemConverter
    {
        ChatItem ConvertToChatItem(object dataItem, ChatItemConverterContext context);

        object ConvertToDataItem(object message, ChatItemConverterContext context);
    }

    /// <summary>Picks the outgoing template for text messages by the chat's Author, the incoming one for others.</summary>
    public class ChatItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IncomingTextMessageTemplate { get; set; }

        public DataTemplate OutgoingTextMessageTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var chat = container as RadChat;
            if (item is ChatItem chatItem && chat?.Author != null && chatItem.Author == chat.Author)
            {
                return OutgoingTextMessageTemplate ?? IncomingTextMessageTemplate;
            }
            return IncomingTextMessageTemplate;
        }
    }

    public class RadChat : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadChat), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateSelectorProperty =
            BindableProperty.Create(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(RadChat), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty ItemConverterProperty =
            BindableProperty.Create(nameof(ItemConverter), typeof(IChatItemConverter), typeof(RadChat), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty AuthorProperty =
            BindableProperty.Create(nameof(Author), typeof(Author), typeof(RadChat), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(nameof(Message), typeof(string), typeof(RadChat), null, BindingMode.TwoWay);

        public static readonly BindableProperty SendMessageCommandProperty =
            BindableProperty.Create(nameof(SendMessageCommand), typeof(ICommand), typeof(RadChat), null);

        private readonly StackLayout itemsPanel = new StackLayout();
        private INotifyCollectionChanged observedSource;

        public RadChat()
        {
            Items = new ObservableCollection<ChatItem>();
            Items.CollectionChanged += (s, e) => RebuildViews();
            ActualSendMessageCommand = new Command(SendMessage);
            var entry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Message), BindingMode.TwoWay, source: this));
            entry.Completed += (s, e) => SendMessage();
            var send = new Button { Text = "Send", Command = ActualSendMessageCommand };
            Content = new StackLayout
            {
                Children =
                {
                    new ScrollView { Content = itemsPanel, VerticalOptions = LayoutOptions.FillAndExpand },
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { entry, send } }
                }
            };
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty);
            set => SetValue(ItemTemplateSelectorProperty, value);
        }

        public IChatItemConverter ItemConverter
        {
            get => (IChatItemConverter)GetValue(ItemConverterProperty);
            set => SetValue(ItemConverterProperty, value);
        }

        /// <summary>The user of this chat: the author of the messages typed in it.</summary>
        public Author Author
        {
            get => (Author)GetValue(AuthorProperty);
            set => SetValue(AuthorProperty, value);
        }

        /// <summary>The text typed in the chat's entry.</summary>
        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        /// <summary>The chat items shown, in order.</summary>
        public ObservableCollection<ChatItem> Items { get; }

        /// <summary>Run with the typed text when a message is sent, before the chat adds the message.</summary>
        public ICommand SendMessageCommand
        {
            get => (ICommand)GetValue(SendMessageCommandProperty);
            set => SetValue(SendMessageCommandProperty, value);
        }

        /// <summary>What the entry's completion and the send button run: SendMessageCommand with the typed text, then adding it.</summary>
        public ICommand ActualSendMessageCommand { get; }

        private void SendMessage()
        {
            string text = Message;
            if (string.IsNullOrEmpty(text) || SendMessageCommand?.CanExecute(text) == false)
            {
                return;
            }
            Message = null;
            SendMessageCommand?.Execute(text);
            AddMessage(text);
        }

        private void AddMessage(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            if (ItemsSource is IList list && ItemConverter != null)
            {
                object dataItem = ItemConverter.ConvertToDataItem(text, new ChatItemConverterContext(this));
                if (dataItem != null)
                {
                    list.Add(dataItem);
                    if (!(list is INotifyCollectionChanged))
                    {
                        RebuildItems();
                    }
                }
            }
            else
            {
                Items.Add(new TextMessage { Author = Author, Text = text });
            }
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var chat = (RadChat)bindable;
            if (chat.observedSource != null)
            {
                chat.observedSource.CollectionChanged -= chat.OnSourceChanged;
            }
            chat.observedSource = chat.ItemsSource as INotifyCollectionChanged;
            if (chat.observedSource != null)
            {
                chat.observedSource.CollectionChanged += chat.OnSourceChanged;
            }
            chat.RebuildItems();
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RebuildItems();
        }

        private static void OnLookChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadChat)bindable).RebuildViews();
        }

        /// <summary>Makes the chat items from ItemsSource: chat items as they are, other data items through ItemConverter.</summary>
        private void RebuildItems()
        {
            if (ItemsSource == null)
            {
                return;
            }
            Items.Clear();
            var context = new ChatItemConverterContext(this);
            foreach (object dataItem in ItemsSource)
            {
                ChatItem item = dataItem as ChatItem
                    ?? ItemConverter?.ConvertToChatItem(dataItem, context)
                    ?? new TextMessage { Text = dataItem?.ToString(), Data = dataItem };
                Items.Add(item);
            }
        }

        private void RebuildViews()
        {
            itemsPanel.Children.Clear();
            foreach (ChatItem item in Items)
            {
                DataTemplate template = ItemTemplateSelector?.SelectTemplate(item, this);
                View view = template?.CreateContent() as View ?? new Label { Text = (item as TextMessage)?.Text };
                view.BindingContext = item;
                itemsPanel.Children.Add(view);
            }
        }
    }
}
