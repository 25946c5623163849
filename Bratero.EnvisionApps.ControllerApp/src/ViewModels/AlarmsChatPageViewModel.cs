/*
 * Drives the alarm chat page: on navigation it takes an alarm log id and controller id either from
 * a push notification's parameters or from ordinary navigation parameters, fills the header text,
 * and then loads the message history. Loading calls the web API for the alarm's message rows and
 * turns each row into a request bubble plus, when it has a responder, a response bubble in
 * ChatList. A refresh started with a null argument, as from OnNavigatedTo or the app-wide
 * RefresAlarmChatListEvent, also acknowledges the alarm notification and clears IsLoading when
 * done. Sending posts a comment row to the service and sets IsSentVisible only on success. The
 * event subscription made in the constructor is released in Destroy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Telerik.XamarinForms.ConversationalUI;
using Xamarin.Forms;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// AlarmsChatPageViewModel
    /// </summary>
    public class AlarmsChatPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        private string mFavoriteImage, mAlarmName, mAlarmDateTime, mRemainingCharacters;
        private string mControllerTimeZoneName;
        /// <summary>
        /// Taken from the IsAppClosed notification parameter; when true, NotificationAcknowledge
        /// waits 3000 ms before calling the service. Plain navigation never sets it.
        /// </summary>
        private bool mNotificationFlag;        

        private bool mIsSentVisible;
        /// <summary>
        /// Sent with the acknowledgment call. Plain navigation sets it to 1; the notification path
        /// changes it only when a NotificationType parameter is given.
        /// </summary>
        private short mNotificationType;

        /// <summary>
        /// mSelectedAlarmId holds a ContAlarmLogId: it keys the chat history request, the saved
        /// comment and the acknowledgment.
        /// </summary>
        private int mControllerId, mSelectedAlarmId;
        private readonly IAlarmsViewModel mAlarmsViewModel;
        private readonly IControllersViewModel mControllersViewModel;

        private IEventAggregator mEventAggregator;
        /// <summary>
        /// Token of the subscription made in the constructor; Destroy needs it to unsubscribe.
        /// </summary>
        private SubscriptionToken mRefreshChatListToken;
        private ObservableCollection<Models.Chat> mChatList;
        private Models.Alarm mSelectedAlarm;
        private Author mReceiver;
        public string FavoriteImage
        {
            get { return mFavoriteImage; }
            set
            {
                if (SetProperty(ref mFavoriteImage, value))
                {
                    this.RaisePropertyChanged(nameof(FavoriteImage));
                }
            }
        }
        /// <summary>
        /// Get and Set RemainingCharacters Property
        /// </summary>
        public string RemainingCharacters
        {
            get { return mRemainingCharacters; }
            set
            {
                if (SetProperty(ref mRemainingCharacters, value))
                {
                    this.RaisePropertyChanged(nameof(RemainingCharacters));
                }
            }
        }
        /// <summary>
        /// Raises PropertyChanged on every set, even for the same instance, so the view rebinds
        /// each time PopulateChats assigns a new collection.
        /// </summary>
        public ObservableCollection<Models.Chat> ChatList
        {
            get { return mChatList; }
            set
            {
                mChatList = value;
                this.RaisePropertyChanged(nameof(ChatList));
            }
        }
        public string AlarmName
        {
            get { return mAlarmName; }
            set
            {
                if (SetProperty(ref mAlarmName, value))
                {
                    this.RaisePropertyChanged(nameof(AlarmName));
                }
            }
        }

        public string AlarmDateTime
        {
            get { return mAlarmDateTime; }
            set
            {
                if (SetProperty(ref mAlarmDateTime, value))
                {
                    this.RaisePropertyChanged(nameof(AlarmDateTime));
                }
            }
        }

        public string ControllerTimeZoneName
        {
            get { return mControllerTimeZoneName; }
            set
            {
                if (SetProperty(ref mControllerTimeZoneName, value))
                {
                    this.RaisePropertyChanged(nameof(ControllerTimeZoneName));
                }
            }
        }

        /// <summary>
        /// Author placed on request bubbles by CreateChat; Receiver is used for response bubbles.
        /// </summary>
        public Author Sender { get; set; }

        public Author Receiver
        {
            get { return mReceiver; }
            set
            {
                if (SetProperty(ref mReceiver, value))
                {
                    this.RaisePropertyChanged(nameof(Receiver));
                }
            }
        }

        /// <summary>
        /// TRUE Displays message logged and time stamp after logging message
        /// </summary>
        public bool IsSentVisible
        {
            // Set to true only by a successful save; nothing in this class sets it back to false.
            get { return mIsSentVisible; }
            set
            {
                if (SetProperty(ref mIsSentVisible, value))
                {
                    this.RaisePropertyChanged(nameof(IsSentVisible));
                }
            }
        }

        /// <summary>
        /// A null argument means a full refresh with loading state and acknowledgment; any other
        /// value only rebuilds the list.
        /// </summary>
        public DelegateCommand<object> RefreshChatCommand { get; }
        /// <summary>
        /// Its can-execute check is CanSendMessage, so the command reports disabled while offline
        /// or loading.
        /// </summary>
        public DelegateCommand<object> SendChatMessageCommand { get; }
        public DelegateCommand HideKeyboardCommand { get; }
        public AlarmsChatPageViewModel(INavigationService navigationService,
            IEventAggregator eventAggregatorInstance, IAlarmsViewModel alarmsViewModelInstance, IControllersViewModel controllersViewModel,
            ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Chat screen")
        {
            mAlarmsViewModel = alarmsViewModelInstance;
            mControllersViewModel = controllersViewModel;
            mEventAggregator = eventAggregatorInstance;
            Title = "Alarm Chat";

            RefreshChatCommand = new DelegateCommand<object>(async (list) => { await RefreshChatData(list); });
            SendChatMessageCommand = new DelegateCommand<object>(async (obj) => await SendChatMessage(obj), CanSendMessage);
            HideKeyboardCommand = new DelegateCommand(HideKeyboard);

            // Starts true, so sending stays disabled until a null-argument refresh finishes or a
            // failure handler clears it.
            IsLoading = true;
            // The event has no payload and runs the refresh with null, so each publish reloads the
            // list and acknowledges the notification again.
            mRefreshChatListToken = mEventAggregator.GetEvent<App.RefresAlarmChatListEvent>().Subscribe(() =>
            {
                RefreshChatCommand.Execute(null);
            });
        }

        /// <summary>
        /// refresh chat list
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private async Task RefreshChatData(object obj)
        {
            // Full path: the list is reloaded first, then the notification is acknowledged, and
            // IsLoading is cleared only after both.
            if (obj == null)
            {
                IsLoading = true;
                await PopulateChats();
                await NotificationAcknowledge();
                IsLoading = false;
            }
            else
            {
                // Reload only, without touching IsLoading or acknowledging.
                await PopulateChats();
            }
        }

        /// <summary>
        /// Populate List of Chat and Alarms to ListView
        /// </summary>
        private async Task PopulateChats()
        {
            // When offline no request is made and ChatList keeps its current contents; only an
            // alert is shown.
            if (await App.IsDataConnected())
            {
                // The helper runs the first delegate and hands failures to the second, which
                // receives the exception; the diagnostics object names the service and the alarm
                // id.
                await AlarmsServiceClientHelper.PerformActionAsync<bool>(() =>
                 {
                     // Blocks on the API task with Result inside the action, so the rows are
                     // available before the list is rebuilt.
                     IList<SACAlarmMessageHistory> chatCollection = App.WebApi.GetChatsByAlarmId(mSelectedAlarmId).Result;
                     if (chatCollection != null)
                         chatCollection = chatCollection.OrderByDescending(c => c.RequestedOn).ToList();

                     // The new collection is assigned and announced before any item is added, so
                     // the bound view first sees an empty list and then receives the additions one
                     // by one.
                     ChatList = new ObservableCollection<Models.Chat>();

                     // The additions are queued to the main thread and not awaited, so return true
                     // and the caller's IsLoading = false can run before the bubbles appear.
                     Device.BeginInvokeOnMainThread(() =>
                     {
                         if (chatCollection != null)
                         {
                             // LINQ OrderBy is stable, so the later sort decides the order and the
                             // earlier one only breaks ties: rows end up ascending by RequestedOn,
                             // equal times ordered by RespondedOn with a missing response first.
                             // Example: A requested 10:00 and B requested 09:00 gives B, then A.
                             chatCollection = chatCollection.OrderBy(x => x.RespondedOn).ToList();
                             chatCollection = chatCollection.OrderBy(x => x.RequestedOn).ToList();

                             foreach (var chat in chatCollection)
                             {
                                 ChatList.Add(CreateChat(chat, true));
                                 // A row with RespondedBy above zero gets a second bubble right
                                 // after its request; rows with zero or less show only the
                                 // request. Example: A answered by user 7 yields A request, then A
                                 // response.
                                 if (chat.RespondedBy > 0)
                                 {
                                     ChatList.Add(CreateChat(chat, false));
                                 }
                             }
                         }
                     });

                     return true;
                 }, (ex) =>
                 {
                     // Clears IsLoading so sending is not left disabled, and shows a generic
                     // failure toast.
                     IsLoading = false;
                     ShowToastMessage(AppResources.txtFailureMessage);
                 }, serviceDiagnosticsInfo: new ServiceDiagnostics
                 {
                     ServiceName = "GetChatHistoryByAlarm",
                     ServiceDetails = new Dictionary<string, string>
                     {
                         { "alarmId",mSelectedAlarmId.ToString() }
                     }
                 });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Build a chat bubble from one message history row: its request, or its response
        /// </summary>
        /// <param name="chat"></param>
        /// <returns></returns>
        private Models.Chat CreateChat(SACAlarmMessageHistory chat, bool isRequested)
        {
            // Conditionally assign values to Receiver and Sender
            Models.Chat assignedChat = new Models.Chat();
            // isRequested selects the request columns of the row, false the response columns; both
            // bubbles of one row share ChatHistoryID and ContAlarmLogId.
            assignedChat.ChatUserBy = isRequested ? chat.RequestedBy : chat.RespondedBy;
            assignedChat.ChatHistoryID = chat.AlarmMsgId;
            assignedChat.ContAlarmLogId = chat.ContAlarmLogId;

            assignedChat.Author = isRequested ? Sender : Receiver;
            assignedChat.Text = isRequested ? chat.RequestSubject : chat.ResponseSubject;
            // The message type only separates the two sides: requests use Sender and responses use
            // Receiver, so any template keyed on Type must keep that pairing.
            assignedChat.Type = isRequested ? MessageType.Sender : MessageType.Receiver;

            if (isRequested)
            {
                assignedChat.ChatId = chat.RequestId;
                assignedChat.ReceivedAt = DisplayFormats.ToBrateroDateTimeFormat(chat.RequestedOn);
            }
            else
            {
                assignedChat.ChatId = chat.ResponseId;
                // A response without RespondedOn gets a null ReceivedAt instead of a formatted
                // time.
                assignedChat.ReceivedAt = chat.RespondedOn.HasValue ? DisplayFormats.ToBrateroDateTimeFormat(chat.RespondedOn.GetValueOrDefault()) : null;
            }

            return assignedChat;
        }

        /// <summary>
        /// Add to Alarm Chat List in Chat Message page and Save the Same to Service
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private async Task SendChatMessage(object obj)
        {
            // Null, empty or whitespace-only text is ignored with no message; the value must be a
            // string because of the cast below.
            if (obj != null && !string.IsNullOrEmpty(obj.ToString().Trim()))
            {
                if (await App.IsDataConnected())
                {
                    // RequestedOn takes the device's local clock, ContAlarmLogId is the selected
                    // alarm log id, and the row is always a Comment.
                    SACAlarmMessageHistory history = new SACAlarmMessageHistory
                    {
                        RequestSubject = (string)obj,
                        RequestedOn = DateTime.Now,
                        ContAlarmLogId = mSelectedAlarmId,
                        RequestedBy = (int)App.WebUser.UserId,
                        RequestType = ActionRequestType.Comment,
                        ControllerId = mControllerId
                    };
                    // The action sets IsLoading itself, so CanSendMessage reports false while the
                    // save runs; the diagnostics carry every history field, the message text
                    // included.
                    await AlarmsServiceClientHelper.PerformActionAsync<bool>
                     (() =>
                     {
                         IsLoading = true;
                         // Only an explicit true marks the message as sent; false or null leaves
                         // IsSentVisible unchanged and shows no error. ChatList is not touched
                         // here, so the new comment appears only when the list is next rebuilt.
                         bool? isSuccess = App.WebApi.SaveChatDetails(history).Result;
                         if (isSuccess.HasValue && isSuccess.Value)
                         {
                             IsSentVisible = true;
                         }
                         IsLoading = false;
                         return true;
                     }, (ex) =>
                     {
                         IsLoading = false;
                         ShowToastMessage(AppResources.txtFailureMessage);
                     },
                    serviceDiagnosticsInfo: new ServiceDiagnostics
                    {
                        ServiceName = "SaveChatDetails",
                        ServiceDetails = new Dictionary<string, string>
                    {
                        { "RequestSubject", history.RequestSubject.ToString()},
                        { "RequestedOn", history.RequestedOn.ToString()},
                        { "ContAlarmLogId", history.ContAlarmLogId.ToString()},
                        { "RequestedBy", history.RequestedBy.ToString()},
                        { "RequestType", history.RequestType.ToString() },
                        { "ControllerId", history.ControllerId.ToString() }
                    }
                    });
                }
                else
                {
                    App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
                }
            }
        }

        /// <summary>
        /// Example: connected and not loading, "  hi " gives true while "   " or null gives false;
        /// any text gives false while App.IsConnected is false or IsLoading is true.
        /// </summary>
        private bool CanSendMessage(object arg)
        {
            var messageText = string.Empty;

            // Uses the synchronous App.IsConnected; SendChatMessage still re-checks with
            // IsDataConnected before saving.
            if(!App.IsConnected || IsLoading)
            {
                return false;
            }
            if (arg != null)
            {
                messageText = arg?.ToString();
            }
            return !string.IsNullOrWhiteSpace(messageText);
        }

        /// <summary>
        /// Keyboard dismissal goes through the dependency service only on iOS; on every platform
        /// the connection is then checked and the offline chat notice shown when there is no data
        /// connection.
        /// </summary>
        private async void HideKeyboard()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            }

            if (! await App.IsDataConnected())
            {
                App.Instance.DisplayAlert(AppResources.txtChatOfflineMessage, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Notification Acknowledge
        /// </summary>
        /// <returns></returns>
        private async Task NotificationAcknowledge()
        {
            // Offline means no acknowledgment, only an alert; RefreshChatData still clears
            // IsLoading afterwards.
            if (await App.IsDataConnected())
            {
                if (mNotificationFlag)
                {
                    // Waits 3000 ms only when the page was opened from a notification with
                    // IsAppClosed true.
                    await Task.Delay(3000);
                }

                await AlarmsServiceClientHelper.PerformActionAsync<bool>(() =>
                  {
                      // An explicit true sets the app-level RefreshAlarmsAndCustomers flag; false
                      // or null changes nothing and shows no error.
                      bool? isSuccess = App.WebApi.AcknowledgeNotification(mControllerId, mSelectedAlarmId, mNotificationType).Result;
                      if (isSuccess.HasValue && isSuccess.Value)
                          App.RefreshAlarmsAndCustomers = true;
                      return true;
                  }, (ex) =>
                  {
                      IsLoading = false;
                      ShowToastMessage(AppResources.txtFailureMessage);
                  }, serviceDiagnosticsInfo: new ServiceDiagnostics
                  {
                      ServiceName = "AcknowledgeUserAlarmNotifications",
                      ServiceDetails = new Dictionary<string, string>
                      {
                          { "controllerId",mControllerId.ToString() },
                          { "contAlarmLogId",mSelectedAlarmId.ToString() },
                          { "notificationType",mNotificationType.ToString() }
                      }
                  });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // A NotificationId parameter selects the notification path, where every value is
            // optional; otherwise the keys below are read as required, each expected to carry the
            // type it is cast to.
            if (parameters["NotificationId"] != null)
            {
                NotificationParameter(parameters);
            }
            else
            {
                NavigationBarTitle = GetNavigationParameter("FacilityDisplayText").ToString();
                NavigationBarExtendedTitle = GetNavigationParameter("ControllerNameSerialNumber").ToString();
                // Plain navigation always acknowledges with notification type 1.
                mNotificationType = 1;
                mSelectedAlarmId = (int)(GetNavigationParameter("AlarmId"));
                mControllerId = (int)GetNavigationParameter("ControllerId");
                IsSacControllerVisiblity = (bool)GetNavigationParameter("IsSacController");

                // Header text comes from the alarms view model; if no alarm matches, AlarmName,
                // AlarmDateTime, the time zone and FavoriteImage keep their earlier values.
                mSelectedAlarm = mAlarmsViewModel.GetAlarmByAlarmIdControllerId(mSelectedAlarmId, mControllerId);
                if (mSelectedAlarm != null)
                {
                    AlarmName = mSelectedAlarm.AlarmNameValueUnit;
                    AlarmDateTime = mSelectedAlarm.DateTime;
                    // The alarm's own time zone wins; the navigation parameter is used only when
                    // the alarm has none.
                    if (mSelectedAlarm.ControllerTimeZoneName != null)
                    {
                        ControllerTimeZoneName = mSelectedAlarm.ControllerTimeZoneName;
                    }
                    else
                    {
                        ControllerTimeZoneName = (string)GetNavigationParameter("ControllerTimeZoneName");
                    }
                    
                    FavoriteImage = mSelectedAlarm.IsFavorite ? (string)App.Current.Resources["imgFavoriteWhite"] : (string)App.Current.Resources["imgAddFavorite"];
                }
            }
            // With push notifications enabled no load happens here, and the list waits for
            // RefresAlarmChatListEvent to trigger the refresh.
            if (!App.IsPushNotificationEnabled)
            {
                RefreshChatCommand.Execute(null);
            }
        }

        /// <summary>
        /// Copies only the parameters that are present; numbers and booleans are parsed from their
        /// string form, so strings and boxed values both work, while a non-numeric value throws
        /// FormatException. FavoriteImage is not set on this path.
        /// </summary>
        public void NotificationParameter(INavigationParameters parameters)
        {
            if (parameters["FacilityDisplayText"] != null)
            {
                NavigationBarTitle = (string)parameters["FacilityDisplayText"];
            }
            if (parameters["ControllerNameSerialNumber"] != null)
            {
                NavigationBarExtendedTitle = (string)parameters["ControllerNameSerialNumber"];
            }
            if (parameters["ContAlarmLogId"] != null)
            {
                // ContAlarmLogId becomes the alarm id used by every service call on this page.
                mSelectedAlarmId = int.Parse(parameters["ContAlarmLogId"].ToString());
            }

            if (parameters["AlarmName"] != null)
            {
                AlarmName = (string)parameters["AlarmName"];
            }
            if (parameters["AlarmTime"] != null)
            {
                AlarmDateTime = (string)parameters["AlarmTime"];
            }
            if (parameters["ControllerId"] != null)
            {
                mControllerId = int.Parse(parameters["ControllerId"].ToString());
            }
            if (parameters["IsAppClosed"] != null)
            {
                mNotificationFlag = bool.Parse(parameters["IsAppClosed"].ToString());
            }

            if (parameters["NotificationType"] != null)
            {
                mNotificationType = short.Parse(parameters["NotificationType"].ToString());
            }
            if (parameters["ContAlarmLogId"] != null)
            {
                mSelectedAlarmId = int.Parse(parameters["ContAlarmLogId"].ToString());
            }
            if (parameters["IsSacController"] != null)
            {
                IsSacControllerVisiblity = bool.Parse(parameters["IsSacController"].ToString());
            }
            if (parameters["ControllerTimeZoneName"] != null)
            {
                ControllerTimeZoneName = (string)parameters["ControllerTimeZoneName"];
            }
        }
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
        public override void Destroy()
        {
            base.Destroy();
            // Unsubscribing stops later publishes of the event from running the refresh on this
            // destroyed view model.
            if (mRefreshChatListToken != null)
            {
                mEventAggregator.GetEvent<App.RefresAlarmChatListEvent>().Unsubscribe(mRefreshChatListToken);
            }
        }
    }
}
