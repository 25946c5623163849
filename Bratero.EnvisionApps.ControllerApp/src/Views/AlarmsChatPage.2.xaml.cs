/*
 * Builds the alarms chat page entirely in code, with Prism autowiring supplying the view model
 * that every binding reads. A header shows the alarm name, connectivity, date and time zone. Below
 * it, the busy indicator shares a grid row with the chat and overlays it while IsLoading holds.
 */
namespace Bratero.EnvisionApps.ControllerApp.Views
{
    using Bratero.EnvisionApps.ControllerApp.Converter;
    using Bratero.EnvisionApps.ControllerApp.Helpers;
    using Bratero.EnvisionApps.ControllerApp.Templates;
    using Prism.Mvvm;
    using Telerik.XamarinForms.ConversationalUI;
    using Telerik.XamarinForms.Primitives;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Alarms Chat screen definition.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsChatPage : ContentPageBase
    {
        /// <summary>
        /// Builds the page layout, its resources and bindings.
        /// </summary>
        private void InitializeComponent()
        {
            var chatItemConverter = new ChatItemConverter();
            var senderMessageTemplate = new DataTemplate(LoadSenderMessageTemplate);
            var receiverMessageTemplate = new DataTemplate(LoadReceiverMessageTemplate);
            var chatItemTemplateSelector = new ChatTemplateSelector
            {
                ReceiverMessageTemplate = receiverMessageTemplate,
                SenderMessageTemplate = senderMessageTemplate
            };

            var pageResources = new ResourceDictionary
            {
                { "chatItemConverter", chatItemConverter },
                { "SenderMessageTemplate", senderMessageTemplate },
                { "ReceiverMessageTemplate", receiverMessageTemplate },
                { "chatItemTemplateSelector", chatItemTemplateSelector }
            };

            AlarmsChat = this;
            StyleId = "AlarmsChat";
            ViewModelLocator.SetAutowireViewModel(this, true);
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);
            BackgroundColor = (Color)GetStaticResource("PageBackgroundColor");

            var customRadChatControlTemplate = new ControlTemplate(LoadCustomRadChatControlTemplate);
            Resources.Add(pageResources);
            Resources.Add("ChatListViewMarginConverter", new ChatListViewMarginConverter());
            Resources.Add("CustomRadChatControlTemplate", customRadChatControlTemplate);

            var rootGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var navigationBar = new NavigationBarView();
            Grid.SetRow(navigationBar, 0);
            rootGrid.Children.Add(navigationBar);

            // Alarm header: name, connectivity, created date and controller time zone.
            var headerGrid = new Grid
            {
                BackgroundColor = (Color)GetStaticResource("White"),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            Grid.SetRow(headerGrid, 1);

            var titleGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(titleGrid, 0);

            var alarmNameGrid = new Grid
            {
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Padding = new OnPlatform<Thickness>
                {
                    Android = new Thickness(16, 16, 16, 0),
                    iOS = new Thickness(20, 20, 20, 0)
                }
            };
            Grid.SetColumn(alarmNameGrid, 0);

            lblAlarmName = new Label
            {
                StyleId = "lblAlarmName",
                AutomationId = "lblAlarmName",
                TextColor = (Color)GetStaticResource("BlueDark"),
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = 16,
                FontFamily = (string)GetStaticResource("SegoeUISemiboldFont")
            };
            lblAlarmName.SetBinding(Label.TextProperty, "AlarmName");
            alarmNameGrid.Children.Add(lblAlarmName);
            titleGrid.Children.Add(alarmNameGrid);

            var connectivityView = new AlarmsConnectivityView();
            Grid.SetColumn(connectivityView, 1);
            connectivityView.SetBinding(VisualElement.IsVisibleProperty, "IsSacControllerVisiblity");
            titleGrid.Children.Add(connectivityView);
            headerGrid.Children.Add(titleGrid);

            var dateGrid = new Grid
            {
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Padding = new OnPlatform<Thickness>
                {
                    Android = new Thickness(16, 0, 0, 10),
                    iOS = new Thickness(20, 0, 0, 10)
                }
            };
            Grid.SetRow(dateGrid, 1);

            lblAlarmCreatedDateTime = new Label
            {
                StyleId = "lblAlarmCreatedDateTime",
                AutomationId = "lblAlarmCreatedDateTime",
                TextColor = (Color)GetStaticResource("GreyDark"),
                FontSize = 14,
                FontFamily = (string)GetStaticResource("SegoeUISemiboldFont")
            };
            Grid.SetColumn(lblAlarmCreatedDateTime, 0);
            lblAlarmCreatedDateTime.SetBinding(Label.TextProperty, "AlarmDateTime");
            dateGrid.Children.Add(lblAlarmCreatedDateTime);

            lblControllerTimeZone = new Label
            {
                StyleId = "lblControllerTimeZone",
                FontSize = 14,
                LineBreakMode = LineBreakMode.WordWrap,
                FontFamily = (string)GetStaticResource("SegoeUISemiboldFont"),
                TextColor = (Color)GetStaticResource("GreyDark"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(lblControllerTimeZone, 1);
            lblControllerTimeZone.SetBinding(Label.TextProperty, "ControllerTimeZoneName");
            dateGrid.Children.Add(lblControllerTimeZone);
            headerGrid.Children.Add(dateGrid);
            rootGrid.Children.Add(headerGrid);

            // Chat area with the loading indicator on top.
            var contentGrid = new Grid
            {
                Padding = new Thickness(0, 5, 0, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            Grid.SetRow(contentGrid, 2);

            var chatGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            Grid.SetRow(chatGrid, 0);

            var fullTimeImage = new Image
            {
                Source = (ImageSource)GetStaticResource("img24_7"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 10, 0, 10),
                IsVisible = false
            };
            Grid.SetRow(fullTimeImage, 0);
            Grid.SetColumn(fullTimeImage, 0);
            chatGrid.Children.Add(fullTimeImage);

            var managedImage = new Image
            {
                Source = (ImageSource)GetStaticResource("imgManaged"),
                Margin = new Thickness(20, 10, 20, 10),
                IsVisible = false
            };
            Grid.SetRow(managedImage, 0);
            Grid.SetColumn(managedImage, 1);
            chatGrid.Children.Add(managedImage);

            chat = new RadChat
            {
                StyleId = "chat",
                SendMessageButtonImage = (ImageSource)GetStaticResource("imgMessageSend"),
                BackgroundColor = (Color)GetStaticResource("GreyLight"),
                ControlTemplate = customRadChatControlTemplate,
                ItemConverter = chatItemConverter,
                ItemTemplateSelector = chatItemTemplateSelector
            };
            Grid.SetRow(chat, 1);
            Grid.SetColumn(chat, 0);
            Grid.SetColumnSpan(chat, 2);
            chat.SetBinding(RadChat.SendMessageCommandProperty, "SendChatMessageCommand");
            chat.SetBinding(RadChat.AuthorProperty, "Receiver");
            chat.SetBinding(RadChat.ItemsSourceProperty, "ChatList");

            var hideKeyboardTap = new TapGestureRecognizer();
            hideKeyboardTap.SetBinding(TapGestureRecognizer.CommandProperty, "HideKeyboardCommand");
            chat.GestureRecognizers.Add(hideKeyboardTap);
            chatGrid.Children.Add(chat);
            contentGrid.Children.Add(chatGrid);

            BusyIndicator = new RadBusyIndicator
            {
                StyleId = "BusyIndicator",
                AnimationContentHeightRequest = 50,
                AnimationContentWidthRequest = 50,
                AnimationType = AnimationType.Animation10,
                AnimationContentColor = (Color)GetStaticResource("BlueDark")
            };
            Grid.SetRow(BusyIndicator, 0);
            BusyIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, "IsLoading");
            BusyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");

            var loadingLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)GetStaticResource("BlueDark"),
                VerticalOptions = LayoutOptions.Center
            };
            loadingLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[txtLoading]", source: BusyIndicator));
            BusyIndicator.SetValue(RadBusyIndicator.BusyContentProperty, loadingLabel);
            contentGrid.Children.Add(BusyIndicator);
            rootGrid.Children.Add(contentGrid);

            Content = rootGrid;
        }

        /// <summary>
        /// Looks up a resource defined at application level.
        /// </summary>
        /// <param name="key">Resource key.</param>
        /// <returns>The resource value.</returns>
        private static object GetStaticResource(string key)
        {
            // Reads only the application dictionary, so the keys added to this page's Resources
            // are not found here, and a missing key throws.
            return Application.Current.Resources[key];
        }
    }
}
