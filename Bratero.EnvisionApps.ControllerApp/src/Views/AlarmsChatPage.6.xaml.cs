/*
 * Code-behind for a chat page that lists alarm messages in a Telerik chat view and sends new ones.
 * Both constructors hide the navigation bar, clear the input box and subscribe to keyboard state.
 * The two-argument constructor picks the open-alarms or alarm-history view model from the page's
 * binding context and wires its send command and its ChatContacts binding. MessagingCenter
 * messages reveal the back button and may scroll the conversation, and OnAppearing re-subscribes
 * and scrolls to the newest message.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.ControllerApp.ViewModels.Base;
using Bratero.EnvisionApps.Library.AppCore.Constants;
using Bratero.EnvisionApps.Library.AppCore.Resources;
using Bratero.EnvisionApps.ControllerApp.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Telerik.XamarinForms.ConversationalUI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsChatPage : ContentPageBase
    {
        /// <summary>
        /// The scroll handler below acts only while this is false, and sets it back to true once it
        /// has scrolled.
        /// </summary>
        private bool autoScrollApplied = true;
        public AlarmsChatPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            TelerikTextBox.Text = String.Empty;
            KeyboardStateExtension.SubscribeKeyboardState(this, new KeyboardSetting());
            // Focus moves to the send button only when the chat view already holds messages.
            if (ChatView.AllMessages.Count > 0)
            {
                TelerikSendButton.Focus();
            }
            MessagingCenter.Subscribe<string>(this, EnvisionAppConstants.BACK_BUTTON_ENABLED, (obj) =>
            {
                BtnBack.IsVisible = true;
            });
            // obj[0] is compared by reference (both sides are object) with the first message, so
            // only the same instance triggers the scroll to the last message.
            MessagingCenter.Subscribe<object[]>(this, "ScrollToChatConversationBottom", (obj) =>
            {
                if (!autoScrollApplied)
                {

                    autoScrollApplied = false;
                    // Stops before Last() would throw on an empty list.
                    if (ChatView.AllMessages.Count <= 0)
                        return;
                    var linq1 = obj[0];
                    var linq2 = ChatView.AllMessages.FirstOrDefault();
                    if (linq1 == linq2)
                    {
                        ChatView.ScrollToMessage(ChatView.AllMessages.Last());
                        autoScrollApplied = true;
                    }
                }
            });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Dropping the earlier subscription first keeps repeated appearances from stacking
            // duplicate handlers for this message.
            MessagingCenter.Unsubscribe<object>(this, EnvisionAppConstants.BACK_BUTTON_ENABLED);
            MessagingCenter.Subscribe<object>(this, EnvisionAppConstants.BACK_BUTTON_ENABLED, (maintenanceStatus) =>
            {
                BtnBack.IsVisible = true;
            });

            KeyboardStateExtension.SubscribeKeyboardState(this, new KeyboardSetting());
            // The scroll to the last message runs after a 600 ms pause, and only if messages
            // exist, since Last() throws on an empty sequence.
            await Task.Delay(600);
            if (ChatView.AllMessages.Count > 0)
                this.ChatView.ScrollToMessage(ChatView.AllMessages.Last());
        }


        public AlarmsChatPage(ContentPageBase contentPageReference, string ControllerAlarms): base(contentPageReference)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            TelerikTextBox.Text = String.Empty;
            KeyboardStateExtension.SubscribeKeyboardState(this, new KeyboardSetting());
            // Any value other than OPEN_ALARMS falls to the history branch. Each branch needs the
            // page's BindingContext to be that branch's view model, or the cast yields null and
            // reading the command throws.
            if (ControllerAlarms == EnvisionApi.OPEN_ALARMS)
            {
                this.ChatView.BindingContext = (this.BindingContext) as AlarmOverviewPageViewModel;
                this.ChatView.UserName = "FmsTech";
                this.ChatView.DisplayName = this.ChatView.UserName;
                TelerikSendButton.Command = (this.BindingContext as AlarmOverviewPageViewModel).SendOpenAlarmsMessageCommand;
                Binding myBinding = new Binding("ChatContacts");
                myBinding.Source = (this.BindingContext as AlarmOverviewPageViewModel);
                // A new two-way property named ChatContacts is registered on each construction
                // with a null default, and the chat view binds it to the view model's ChatContacts
                // path.
                BindableProperty myBindableProperty = BindableProperty.Create(
                                                  propertyName: "ChatContacts",
                                                  returnType: typeof(AlarmOverviewPageViewModel),
                                                  declaringType: typeof(AlarmOverviewPageViewModel),
                                                  defaultValue: default(string),
                                                  defaultBindingMode: BindingMode.TwoWay);

                this.ChatView.SetBinding(myBindableProperty, myBinding);
            }
            else
            {
                this.ChatView.BindingContext = (this.BindingContext) as AlarmHistoryPageViewModel;
                this.ChatView.UserName = "FmsTech";
                this.ChatView.DisplayName = this.ChatView.UserName;


                TelerikSendButton.Command = (this.BindingContext as AlarmHistoryPageViewModel).SendClosedAlarmsMessageCommand;
                Binding myBinding = new Binding("ChatContacts");
                myBinding.Source = (this.BindingContext as AlarmHistoryPageViewModel);
                BindableProperty myBindableProperty = BindableProperty.Create(
                                                  propertyName: "ChatContacts",
                                                  returnType: typeof(AlarmHistoryPageViewModel),
                                                  declaringType: typeof(AlarmHistoryPageViewModel),
                                                  defaultValue: default(string),
                                                  defaultBindingMode: BindingMode.TwoWay);

                this.ChatView.SetBinding(myBindableProperty, myBinding);

            }
        }
    }
}
