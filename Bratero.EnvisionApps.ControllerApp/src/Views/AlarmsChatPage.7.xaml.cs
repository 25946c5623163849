/*
 * Builds in code a chat control template for the alarms page and returns it as a grid. The chat
 * list fills the star-sized top row. The picker shares that row, pinned to the bottom and
 * overlapping the list. Below them come rows for the typing indicator, a thank-you label, a
 * remaining-characters label and the message input. TemplateBindings take their values from the
 * templated chat control, and plain Bindings take them from the binding context. FindResource
 * supplies converters, colours and fonts, looking first in the page's resources and then in the
 * application's.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.ConversationalUI;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AlarmsChatPage : ContentPageBase
	{
		public AlarmsChatPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Row 0 keeps the default star height and takes all leftover space. Rows 1 to 4 size to
		/// their content. Elements given no row go to row 0, and that includes the picker
		/// container.
		/// </summary>
		private object LoadChatTemplate()
		{
			var rootGrid = new Grid();
			// The name scope lets the two registered elements be found by name from inside the
			// template once it is applied.
			var nameScope = new NameScope();
			NameScope.SetNameScope(rootGrid, nameScope);

			rootGrid.SetValue(KeyboardHelper.IsTranslationTargetProperty, true);
			rootGrid.RowSpacing = 2d;
			rootGrid.RowDefinitions.Add(new RowDefinition());
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			// The picker container is created before the chat list because the list's margin
			// binding uses it as its source. Its own bindings and layout are set later.
			var pickerContainer = new RadContentView();
			((INameScope)nameScope).RegisterName("PickerContainer", pickerContainer);
			if (pickerContainer.StyleId == null)
			{
				pickerContainer.StyleId = "PickerContainer";
			}

			var remainingCharactersLabel = new Label();
			((INameScope)nameScope).RegisterName("RemainingCharactersLabel", remainingCharactersLabel);
			if (remainingCharactersLabel.StyleId == null)
			{
				remainingCharactersLabel.StyleId = "RemainingCharactersLabel";
			}

			var chatListView = new ChatListView();
			chatListView.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			chatListView.SetBinding(ChatListView.AutoScrollModeProperty, new TemplateBinding("AutoScrollMode"));
			chatListView.SetBinding(ChatListView.ScrollMediatorProperty, new TemplateBinding("ActualScrollMediator"));
			// The list's margin follows the picker container's Height through the resource
			// converter, so the list makes room for the picker that overlays the bottom of row 0.
			// If the resource is missing, the binding has no converter.
			chatListView.SetBinding(View.MarginProperty, new Binding("Height",
				converter: FindResource("ChatListViewMarginConverter") as IValueConverter,
				source: pickerContainer));
			chatListView.SetBinding(ItemsControl.ItemTemplateProperty, new TemplateBinding("ItemTemplateSelector"));
			chatListView.SetBinding(ItemsControl.ItemsSourceProperty, new TemplateBinding("Items"));
			chatListView.SetValue(AutomationProperties.NameProperty, "ChatListView");
			rootGrid.Children.Add(chatListView);

			var typingIndicatorContainer = new RadContentView();
			typingIndicatorContainer.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			Grid.SetRow(typingIndicatorContainer, 1);
			typingIndicatorContainer.SetBinding(ContentView.ContentProperty, new TemplateBinding("TypingIndicator"));
			rootGrid.Children.Add(typingIndicatorContainer);

			pickerContainer.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			// With no row set, the picker stays in row 0. End alignment places it at the bottom
			// edge of the chat list.
			pickerContainer.VerticalOptions = LayoutOptions.End;
			pickerContainer.SetBinding(ContentView.ContentProperty, new TemplateBinding("Picker"));
			rootGrid.Children.Add(pickerContainer);

			var thankYouLabel = new Label();
			// Both the text and the visibility come from the binding context, not the templated
			// control. The text is read through a Resources indexer with the key
			// txtThankYouMessage.
			thankYouLabel.SetBinding(Label.TextProperty, new Binding("Resources[txtThankYouMessage]"));
			thankYouLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSentVisible"));
			// FindResource returns null for a missing key, so the pattern match fails and the
			// label keeps its default text colour.
			if (FindResource("Grey2") is Color thankYouColor)
			{
				thankYouLabel.TextColor = thankYouColor;
			}
			Grid.SetRow(thankYouLabel, 2);
			thankYouLabel.FontSize = 12d;
			thankYouLabel.FontFamily = FindResource("SegoeUIRegularFont") as string;
			thankYouLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			thankYouLabel.VerticalOptions = LayoutOptions.FillAndExpand;
			// The left inset is 16 on Android and 20 on iOS. Any other platform gets no margin.
			switch (Device.RuntimePlatform)
			{
				case Device.Android:
					thankYouLabel.Margin = new Thickness(16d, 0d, 0d, 0d);
					break;
				case Device.iOS:
					thankYouLabel.Margin = new Thickness(20d, 0d, 0d, 0d);
					break;
				default:
					thankYouLabel.Margin = default(Thickness);
					break;
			}
			rootGrid.Children.Add(thankYouLabel);

			// The remaining-characters text also binds to the binding context.
			remainingCharactersLabel.SetBinding(Label.TextProperty, new Binding("RemainingCharacters"));
			Grid.SetRow(remainingCharactersLabel, 3);
			remainingCharactersLabel.FontSize = 12d;
			if (FindResource("Grey2") is Color remainingColor)
			{
				remainingCharactersLabel.TextColor = remainingColor;
			}
			remainingCharactersLabel.FontFamily = FindResource("SegoeUIRegularFont") as string;
			remainingCharactersLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
			remainingCharactersLabel.VerticalOptions = LayoutOptions.EndAndExpand;
			remainingCharactersLabel.Margin = new Thickness(5d);
			rootGrid.Children.Add(remainingCharactersLabel);

			// Column 0 is star-sized for the entry. Column 1 is auto-sized to fit the 30 by 30
			// send button.
			var inputGrid = new Grid();
			Grid.SetRow(inputGrid, 4);
			inputGrid.SetBinding(VisualElement.BackgroundColorProperty, new TemplateBinding("InputAreaBackgroundColor"));
			inputGrid.Padding = new Thickness(5d, 0d, 0d, 0d);
			inputGrid.ColumnDefinitions.Add(new ColumnDefinition());
			inputGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var chatEntry = new ChatEntry();
			chatEntry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			chatEntry.AutomationId = "entryChat";
			// TwoWay writes typed text back to the control's Message property. The TextChanged
			// handler is attached in addition to this binding.
			chatEntry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Message", BindingMode.TwoWay));
			chatEntry.TextChanged += RadEntry_OnTextChanged;
			chatEntry.VerticalOptions = LayoutOptions.Center;
			// Pressing the keyboard's completion key runs the same send command as the button
			// bound below.
			chatEntry.SetBinding(RadEntry.CompletedCommandProperty, new TemplateBinding("ActualSendMessageCommand"));
			chatEntry.SetBinding(RadEntry.FocusMediatorProperty, new TemplateBinding("FocusMediator"));
			chatEntry.SetValue(KeyboardHelper.IsTranslationSourceProperty, true);
			inputGrid.Children.Add(chatEntry);

			var sendButton = new RadButton();
			sendButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			sendButton.AutomationId = "btnMessageSend";
			Grid.SetColumn(sendButton, 1);
			sendButton.Margin = new Thickness(0d, 0d, 10d, 0d);
			sendButton.SetBinding(RadButton.BackgroundImageProperty, new TemplateBinding("SendMessageButtonImage"));
			sendButton.BackgroundColor = Color.Transparent;
			sendButton.SetBinding(Button.CommandProperty, new TemplateBinding("ActualSendMessageCommand"));
			sendButton.WidthRequest = 30d;
			sendButton.HeightRequest = 30d;
			sendButton.VerticalOptions = LayoutOptions.Center;
			inputGrid.Children.Add(sendButton);

			rootGrid.Children.Add(inputGrid);
			return rootGrid;
		}

		private object FindResource(string key)
		{
			// Page resources win over application resources for the same key. Null is returned
			// when neither has the key, and callers must handle that.
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			return null;
		}
	}
}
