/*
 * Shows one alarm's details by tying the page to an AlarmDetailsPageViewModel that the constructor
 * builds and makes the BindingContext, which every binding here resolves against.
 * SubscribeToTelerikEvents invokes the view model's subscribe delegates with this page as sender,
 * but only for the sections whose data or flags are present. CreateAlarmDetailsLayout builds the
 * high limit, recommendations and actions section in code, binding each element by a property path
 * string. It uses CreateActionItem for each menu entry. The subscription method reads ViewModel in
 * every check, so the view model must be assigned first.
 */
using Bratero.EnvisionApps.ControllerApp.DataAccessLayer;
using Bratero.EnvisionApps.ControllerApp.Events;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.Library.AppCore.Extensions;
using Telerik.XamarinForms.ConversationalUIControl;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmDetailsPage : ContentPageBase
    {
        #region Methods

        /// <summary>
        /// Each delegate gets this page as sender and null as arguments, so the view model decides
        /// what to hook up; the checks only choose which delegates run.
        /// </summary>
        public override void SubscribeToTelerikEvents()
        {
            // The null-conditional turns HighLimitVisible into a nullable bool, so a null view
            // model reads as false and the high limit subscription is skipped.
            if ((ViewModel?.HighLimitVisible).GetValueOrDefault())
            {
                ViewModel?.SubscribeToAlarmHighLimitEvent?.Invoke(this, null);
            }

            // The chart subscription runs when either the resource strings or the alarm data is
            // present, while the later checks all require alarm data.
            if ((ViewModel?.Resources).HasValue() || (ViewModel?.AlarmData).HasValue())
            {
                ViewModel?.SubscribeChartLoadEvent?.Invoke(this, null);

            }

            if ((ViewModel?.ShowHideSACRecommendations).GetValueOrDefault())
            {
                ViewModel?.SubscribeLaunchRunTimeUsageEvent?.Invoke(this, null);
            }

            // Here the condition is the presence of the delegate itself rather than a view model
            // flag.
            if ((ViewModel?.SubscribeLaunchSACRecommendationEvent).HasValue())
            {
                ViewModel?.SubscribeLaunchSACRecommendationEvent.Invoke(this, null);
            }

            // The font size subscription needs both the command the A- and A+ buttons bind to and
            // alarm data for the body text.
            if ((ViewModel?.ChangeFontSizeCommand).HasValue()
                    && (ViewModel?.AlarmData).HasValue())
            {
                ViewModel.SubscribeFontSizeChangeEvent?.Invoke(this, null);
            }

            // The status change and manual relay subscriptions both depend only on alarm data, in
            // two separate checks with the same condition.
            if ((ViewModel?.AlarmData).HasValue())
            {
                ViewModel.SubscribeStatusChangeEvent?.Invoke(this, null);
            }

            if ((ViewModel?.AlarmData).HasValue())
            {
                ViewModel.SubscribeManualRelayControlEvent?.Invoke(this, null);

            }
        }

        /// <summary>
        /// Builds the high limit, recommendations and alarm actions section of the page
        /// </summary>
        private View CreateAlarmDetailsLayout()
        {
            // Every binding below is a path string resolved against the BindingContext; a
            // misspelled path does not throw but leaves the property at its default value.
            var highLimitLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            highLimitLayout.SetBinding(VisualElement.IsVisibleProperty, "HighLimitVisible");
            var highLimitTitle = new Label();
            // The bracketed path is an indexer binding that looks up the key txtHighLimit in the
            // view model's Resources, as do the other Resources[...] paths.
            highLimitTitle.SetBinding(Label.TextProperty, "Resources[txtHighLimit]");
            var highLimitValue = new Label();
            highLimitValue.SetBinding(Label.TextProperty, "AlarmData.AlarmHighLimit");
            highLimitLayout.Children.Add(highLimitTitle);
            highLimitLayout.Children.Add(highLimitValue);

            var recommendationsLayout = new StackLayout();
            recommendationsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowHideSACRecommendations");
            var recommendationsHeader = new StackLayout { Orientation = StackOrientation.Horizontal };
            var recommendationsTitle = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
            recommendationsTitle.SetBinding(Label.TextProperty, "Resources[txtSACRecommendations]");
            // Both buttons share ChangeFontSizeCommand, and only the CommandParameter, Decrease or
            // Increase, tells the command which way to go.
            var decreaseFontButton = new Button { Text = "A-", CommandParameter = "Decrease" };
            decreaseFontButton.SetBinding(Button.CommandProperty, "ChangeFontSizeCommand");
            var increaseFontButton = new Button { Text = "A+", CommandParameter = "Increase" };
            increaseFontButton.SetBinding(Button.CommandProperty, "ChangeFontSizeCommand");
            recommendationsHeader.Children.Add(recommendationsTitle);
            recommendationsHeader.Children.Add(decreaseFontButton);
            recommendationsHeader.Children.Add(increaseFontButton);
            var recommendationsBody = new Label();
            recommendationsBody.SetBinding(Label.TextProperty, "AlarmData.AlarmHTMLBody");
            // The body takes its size from SACRecommendationsTextFontSize, so the font buttons
            // affect the text only through that property.
            recommendationsBody.SetBinding(Label.FontSizeProperty, "SACRecommendationsTextFontSize");
            recommendationsLayout.Children.Add(recommendationsHeader);
            recommendationsLayout.Children.Add(recommendationsBody);

            var actionsBar = new StackLayout();
            // Hiding actionsBar also hides the header and all three action items, and the header
            // has its own visibility flag on top of that.
            actionsBar.SetBinding(VisualElement.IsVisibleProperty, "ShowHideActionsBar");
            var actionsHeader = new StackLayout { Orientation = StackOrientation.Horizontal };
            actionsHeader.SetBinding(VisualElement.IsVisibleProperty, "IsActionsMenuVisible");
            var actionsHeaderTap = new TapGestureRecognizer();
            actionsHeaderTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowHideAlarmActionsCommand");
            actionsHeader.GestureRecognizers.Add(actionsHeaderTap);
            var actionsTitle = new Label();
            actionsTitle.SetBinding(Label.TextProperty, "Resources[txtActions]");
            actionsHeader.Children.Add(actionsTitle);
            actionsBar.Children.Add(actionsHeader);

            // Each item gets visibility, command and text paths, so the call entry shows when
            // ShowHideCall is true and runs LaunchContactsAppCommand when tapped.
            actionsBar.Children.Add(CreateActionItem("ShowHideCall", "LaunchContactsAppCommand", "Resources[txtCall]"));
            actionsBar.Children.Add(CreateActionItem("ShowHideEmail", "SendEmailToCustomerScreenCommand", "Resources[txtEmail]"));
            actionsBar.Children.Add(CreateActionItem("ShowHideSnooze", "ShowSnoozeAlarmCommand", "Resources[txtSnoozeBlue]"));

            // A tap on the overlay runs HideAlarmActionsCommand, which is separate from the
            // header's ShowHideAlarmActionsCommand.
            var actionsOverlay = new BoxView();
            actionsOverlay.SetBinding(VisualElement.IsVisibleProperty, "ShowHideActionsOverlay");
            var actionsOverlayTap = new TapGestureRecognizer();
            actionsOverlayTap.SetBinding(TapGestureRecognizer.CommandProperty, "HideAlarmActionsCommand");
            actionsOverlay.GestureRecognizers.Add(actionsOverlayTap);

            var limitSetPointLabel = new Label();
            limitSetPointLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowHideAlarmLimitSetPointChange");
            limitSetPointLabel.SetBinding(Label.TextProperty, "Resources[txtLimitSetPoint]");

            var manualRelayLabel = new Label();
            manualRelayLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowHideAlarmManualRelay");
            manualRelayLabel.SetBinding(Label.TextProperty, "Resources[txtManualRelayControl]");

            // When HasAlarmDetails is false, this visibility binding hides every section at once,
            // and IsEnabled follows IsAcknowledged, so the section is disabled while the alarm is
            // unacknowledged.
            var alarmDetailsLayout = new StackLayout();
            alarmDetailsLayout.SetBinding(VisualElement.IsVisibleProperty, "HasAlarmDetails");
            alarmDetailsLayout.SetBinding(VisualElement.IsEnabledProperty, "IsAcknowledged");
            // The order of these Add calls sets the vertical order of the sections, from the high
            // limit at the top down to the manual relay label.
            alarmDetailsLayout.Children.Add(highLimitLayout);
            alarmDetailsLayout.Children.Add(recommendationsLayout);
            alarmDetailsLayout.Children.Add(actionsBar);
            alarmDetailsLayout.Children.Add(actionsOverlay);
            alarmDetailsLayout.Children.Add(limitSetPointLabel);
            alarmDetailsLayout.Children.Add(manualRelayLabel);

            return alarmDetailsLayout;
        }

        /// <summary>
        /// Builds one entry of the alarm actions menu
        /// </summary>
        private static View CreateActionItem(string visiblePath, string commandPath, string textPath)
        {
            // The visibility, tap command and label text all come from the three path arguments,
            // so one helper serves any action. Because the recognizer sits on the row, a tap
            // anywhere on it runs the command.
            var actionItem = new StackLayout { Orientation = StackOrientation.Horizontal };
            actionItem.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            var actionTap = new TapGestureRecognizer();
            actionTap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            actionItem.GestureRecognizers.Add(actionTap);
            var actionText = new Label();
            actionText.SetBinding(Label.TextProperty, textPath);
            actionItem.Children.Add(actionText);
            return actionItem;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="alarm">Alarm to show</param>
        /// <param name="controllerInfoDetails">Details of the controller</param>
        /// <param name="customerDisplayName">Display name of the customer</param>
        public AlarmDetailsPage(Models.Alarm.AlarmDashboard alarm, ControllerInfo controllerInfoDetails, string customerDisplayName)
            : this()
        {
            // The view model has to be created before it becomes the BindingContext, and this()
            // runs InitializeComponent first so the XAML elements exist when the bindings
            // resolve. It reads BindingContext before it is set, so the chart's field is set here.
            ViewModel = new AlarmDetailsPageViewModel(alarm, controllerInfoDetails, customerDisplayName);
            // Setting BindingContext resolves the page's path bindings against the new view model.
            // Views created in code inherit it once they are added to the page.
            BindingContext = ViewModel;
            alarmDetailsBindingContext = ViewModel;
        }
        #endregion
    }
}
