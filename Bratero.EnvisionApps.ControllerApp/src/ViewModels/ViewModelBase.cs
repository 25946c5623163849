using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.Library.Model;
using Bratero.EnvisionPlatform.Library.Model.Foundation;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Runtime.InteropServices;
using AppDynamics.Agent;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels {

    /// <summary>
    /// Shared base for screen view models: titles, dialog and loading state, back navigation,
    /// toasts, navigation parameters, configurator checks, refresh timing and usage metrics.
    /// </summary>
    public class ViewModelBase : BindableBase, INavigationAware, IDestructible {

        string mTitle;
        string mSelectedTabIcon;
        string mNavigationBarTitle;
        string mNavigationBarExtendedTitle;
        bool mIsLoading;
        int? mNotificationsCount;
        bool mIsSacController;
        string mDialogPopUpMessage;
        bool mIsPopUpDialogOptionsVisible;
        bool mIsDialogPopUpOpenVisiblity;
        string mDialogPopUpYes;
        string mDialogPopUpNo;
        string mDialogPopUpCancel;
        Action mSaveConfigurationRetryAction;

        /// <summary>
        /// Custom Navigation Helper
        /// </summary>
        private ICustomNavigationHelper mCustomNavigationHelper;

        private INavigationService mNavigationService { get; }

        /// <summary>
        /// Gets the resources.
        /// </summary>
        /// <value>The resources.</value>
        public LocalizedResources Resources { get; private set; }
        public string AppDMetricName { get; private set; }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title {
            get => mTitle;
            set => SetProperty(ref mTitle, value);
        }

        /// <summary>
        /// Gets or sets the selected tab icon.
        /// </summary>
        /// <value>The selected tab icon.</value>
        public string SelectedTabIcon {
            get => mSelectedTabIcon;
            set {
                // SetProperty already raises PropertyChanged when the value changes, so a change
                // notifies bindings twice.
                bool updated = SetProperty(ref mSelectedTabIcon, value);
                if (updated) {
                    RaisePropertyChanged(nameof(SelectedTabIcon));
                }
            }
        }

        /// <summary>
        /// Gets or sets the navigation bar title.
        /// </summary>
        /// <value>The navigation bar title.</value>
        public string NavigationBarTitle {
            get => mNavigationBarTitle;
            set {
                bool updated= SetProperty(ref mNavigationBarTitle, value);
                if (updated) {
                    RaisePropertyChanged(nameof(NavigationBarTitle));
                }
            }
        }

        /// <summary>
        /// Gets or sets the navigation bar Extended title.
        /// </summary>
        /// <value>The navigation bar Extended title.</value>
        public string NavigationBarExtendedTitle {
            get => mNavigationBarExtendedTitle;
            set {
                bool updated = SetProperty(ref mNavigationBarExtendedTitle, value);
                if (updated) {
                    RaisePropertyChanged(nameof(NavigationBarExtendedTitle));
                }
            }
        }

        /// <summary>
        /// Gets or sets the notifications count.
        /// </summary>
        /// <value>The notifications count.</value>
        public int? NotificationsCount {
            get => mNotificationsCount;
            set {
                bool updated = SetProperty(ref mNotificationsCount, value);
                if (updated) {
                    RaisePropertyChanged(nameof(NotificationsCount));
                }
            }
        }
        /// <summary>
        /// Gets or sets the is sac controller visiblity.
        /// </summary>
        /// <value>The is sac controller visiblity.</value>
        public bool IsSacControllerVisiblity {
            get => mIsSacController;
            set {
                bool updated = SetProperty(ref mIsSacController, value);
                if (updated) {
                    RaisePropertyChanged(nameof(IsSacControllerVisiblity));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is loading.
        /// </summary>
        /// <value><c>true</c> if this instance is loading; otherwise, <c>false</c>.</value>
        public bool IsLoading {
            get => mIsLoading;
            set {
                // Raises PropertyChanged on every set, even when the value is unchanged, so
                // bindings on IsLoading refresh each time it is assigned.
                mIsLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Gets or sets the DialogPopUp Message.
        /// </summary>
        /// <value>The DialogPopUp Message.</value>
        public string DialogPopUpMessage {
            get => mDialogPopUpMessage;
            set {
                bool updated = SetProperty(ref mDialogPopUpMessage, value);
                if (updated) {
                    RaisePropertyChanged(nameof(DialogPopUpMessage));
                }
            }
        }

        /// <summary>
        /// Gets or sets the DialogPopUp Yes Option.
        /// </summary>
        /// <value>The DialogPopUp Yes Option.</value>
        public string DialogPopUpYes {
            get => mDialogPopUpYes;
            set {
                bool updated = SetProperty(ref mDialogPopUpYes, value);
                if (updated) {
                    RaisePropertyChanged(nameof(DialogPopUpYes));
                }
            }
        }

        /// <summary>
        /// Gets or sets the DialogPopUp NO Option.
        /// </summary>
        /// <value>The DialogPopUp NO Option.</value>
        public string DialogPopUpNo {
            get => mDialogPopUpNo;
            set {
                bool updated = SetProperty(ref mDialogPopUpNo, value);
                if (updated) {
                    RaisePropertyChanged(nameof(DialogPopUpNo));
                }
            }
        }

        /// <summary>
        /// Gets or sets the DialogPopUp Cancel Option.
        /// </summary>
        /// <value>The DialogPopUp Cancel Option.</value>
        public string DialogPopUpCancel {
            get => mDialogPopUpCancel;
            set {
                bool updated = SetProperty(ref mDialogPopUpCancel, value);
                if (updated) {
                    RaisePropertyChanged(nameof(DialogPopUpCancel));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is pop up dialog options visible.
        /// </summary>
        /// <value><c>true</c> if this instance is pop up dialog options visible; otherwise, <c>false</c>.</value>
        public bool IsPopUpDialogOptionsVisible {
            get => mIsPopUpDialogOptionsVisible;
            set {
                bool updated = SetProperty(ref mIsPopUpDialogOptionsVisible, value);
                if (updated) {
                    RaisePropertyChanged(nameof(IsPopUpDialogOptionsVisible));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is DialogPopUp Open Visiblity.
        /// </summary>
        /// <value><c>true</c> if this instance is DialogPopUp Open Visiblity; otherwise, <c>false</c>.</value>
        public bool IsDialogPopUpOpenVisiblity {
            get => mIsDialogPopUpOpenVisiblity;
            set {
                bool updated = SetProperty(ref mIsDialogPopUpOpenVisiblity, value);
                if (updated) {
                    RaisePropertyChanged(nameof(IsDialogPopUpOpenVisiblity));
                }
            }
        }

        /// <summary>
        /// Gets the go back command.
        /// </summary>
        /// <value>The go back command.</value>
        public DelegateCommand GoBackCommand { get; }

        /// <summary>
        /// Gets the show navigation bar title command.
        /// </summary>
        /// <value>The show navigation bar title command.</value>
        public DelegateCommand<string> ShowNavigationBarTitleCommand { get; }

        /// <summary>
        /// Action that navigates to the save configuration retry page.
        /// </summary>
        public Action SaveConfigurationRetryAction {
            get {
                if (mSaveConfigurationRetryAction != null) {
                    return mSaveConfigurationRetryAction;
                }
                // Created on first access and cached, so every caller gets the same delegate
                // instance.
                mSaveConfigurationRetryAction = async () => {
                    await mNavigationService.NavigateAsync("SaveConfigurationRetryPage");
                };
                return mSaveConfigurationRetryAction;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewModelBase"/> class.
        /// </summary>
        /// <param name="navService">Navigation service.</param>
        /// <param name="customNavigationHelper">Custom navigation helper.</param>
        /// <param name="metricNameInAPPD">Metric name reported to AppDynamics.</param>
        public ViewModelBase(
            INavigationService navService, 
            ICustomNavigationHelper customNavigationHelper,
            string metricNameInAPPD
            ) {

            mNavigationService = navService;
            // Every view model built stores its navigation service globally, so
            // App.AppNavigationService belongs to the most recently created view model.
            App.AppNavigationService = navService;

            mCustomNavigationHelper = customNavigationHelper;

            AppDMetricName = metricNameInAPPD;

            GoBackCommand = new DelegateCommand(async () => {
                await NavigateBackAsync();
            });

            ShowNavigationBarTitleCommand = new DelegateCommand<string>((string title) => {
                ShowNavigationBarTitle(title);
            });

            // Resources are bound to the language current at construction; a later language change
            // does not update this instance.
            Resources = new LocalizedResources(typeof(AppResources), App.CurrentLanguage);
        }

        /// <summary>
        /// Navigation to the specific Page
        /// </summary>
        /// <param name="path"></param>
        /// <param name="parameters"></param>
        public async void NavigateTo(string path, INavigationParameters parameters = null) {
            await mNavigationService.NavigateAsync(path, parameters);
        }

        /// <summary>
        /// Navigation To Root of current Page
        /// </summary>
        public async void NavigateToRoot() {
            await mNavigationService.GoBackToRootAsync();
        }

        /// <summary>
        /// Method to check Lite Configurator controller visibility.
        /// </summary>
        /// <returns><c>true</c>, if the Lite Configurator is available for the controller, <c>false</c> otherwise.</returns>
        /// <param name="mConTechId">Controller tech identifier.</param>
        /// <param name="mIsControllerNexGen">If set to <c>true</c> the controller is next gen.</param>
        /// <param name="mUserEnabledFeatures">User enabled features.</param>
        /// <param name="controllerPlatform">Controller platform.
        /// null:OBC,1:HERO and 2:NXC</param>
        public bool LiteConfiguratorVisibility(
            int mConTechId,
            bool mIsControllerNexGen,
            ObservableCollection<UserEnabledFeatures> mUserEnabledFeatures,
            int? controllerPlatform = null) {
            // The type check comes first: a controller whose type and tech ID list agree is
            // supported no matter what the user's features are.
            ControllerType controllerId = GetControllerType(mConTechId, mIsControllerNexGen, controllerPlatform);

            if (controllerId.Equals(ControllerType.Obc) && Array.Exists(App.OBC_ControllerTechIDs, element => element == mConTechId)) {
                return true;
            }
            if (controllerId.Equals(ControllerType.Ngc) && Array.Exists(App.NGC_ControllerTechIDs, element => element == mConTechId)) {
                return true;
            }
            if (controllerId.Equals(ControllerType.Nxc) && Array.Exists(App.NXC_ControllerTechIDs, element => element == mConTechId)) {
                return true;
            }
            // Both HERO types are always supported, with no tech ID or feature check.
            if (controllerId.Equals(ControllerType.HERO_2NXC) || controllerId.Equals(ControllerType.HERO_2OBC)) {
                return true;
            }
            // User features are consulted only when the app has them enabled and the list is
            // non-empty; a null or empty list gives false here.
            if (App.IsUserFeaturesAvailable && mUserEnabledFeatures != null && mUserEnabledFeatures.Any()) {
                //ConTech Based Handling
                if (mUserEnabledFeatures.Where(c => c.Name.Equals(UserFeatures.LiteConfigurator_OBC.ToString())).Count() > 0) {
                    // A user with the OBC feature gets the configurator for any tech ID in the
                    // OBC, NGC or NXC lists, whatever type it mapped to, and for nothing else.
                    if (Array.Exists(App.NXC_ControllerTechIDs, element => element == mConTechId) ||
                        Array.Exists(App.OBC_ControllerTechIDs, element => element == mConTechId) ||
                        Array.Exists(App.NGC_ControllerTechIDs, element => element == mConTechId)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    // Without the OBC feature, only NXC and NGC controllers can be unlocked, each
                    // by its own feature; any other type falls through to false.
                    switch (controllerId) {
                        //NXC User Features Handling
                        case ControllerType.Nxc:
                        if (mUserEnabledFeatures.Where(c => c.Name.Equals(UserFeatures.LiteConfigurator_NXC.ToString())).Count() > 0) {
                            return true;
                        }
                        return false;
                        //NGC User Features Handling
                        case ControllerType.Ngc:
                        if (mUserEnabledFeatures.Where(c => c.Name.Equals(UserFeatures.LiteConfigurator_NGC.ToString())).Count() > 0) {
                            return true;
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Method to Map Controller to Controller type Lite Configurator.
        /// </summary>
        /// <returns>The controller type.</returns>
        /// <param name="mControllerTechId">Controller tech identifier.</param>
        /// <param name="IsNextGenController">If set to <c>true</c> is next gen controller.</param>
        /// <param name="controllerPlatform">Controller platform.
        /// null:OBC,1:HERO and 2:NXC</param>
        public ControllerType GetControllerType(int mControllerTechId, bool IsNextGenController, int? controllerPlatform = null) {
            // Checks run in order and the first match wins, so a tech ID in more than one list
            // maps by the earliest rule whose flags fit. OBC needs a null platform and a
            // controller that is not next gen.
            if (Array.Exists(App.OBC_ControllerTechIDs, element => element == mControllerTechId) && !IsNextGenController && controllerPlatform == null) {
                return ControllerType.Obc;
            }
            // Platform 1 with a HERO tech ID and no next-gen flag maps to HERO_2OBC.
            if (Array.Exists(App.HERO_ControllerTechIDs, element => element == mControllerTechId) && !IsNextGenController && controllerPlatform == 1) {
                return ControllerType.HERO_2OBC;
            }
            // NGC depends only on the tech ID and the next-gen flag, not on the platform.
            if (Array.Exists(App.NGC_ControllerTechIDs, element => element == mControllerTechId) & IsNextGenController) {
                return ControllerType.Ngc;
            }
            // An NXC tech ID with a null platform is plain NXC; with platform 1 it becomes
            // HERO_2NXC below.
            if (Array.Exists(App.NXC_ControllerTechIDs, element => element == mControllerTechId) && controllerPlatform == null) {
                return ControllerType.Nxc;
            }
            if (Array.Exists(App.NXC_ControllerTechIDs, element => element == mControllerTechId) && controllerPlatform == 1) {
                return ControllerType.HERO_2NXC;
            }
            // Anything that matches no rule, including platform 2, falls back to GENI.
            return ControllerType.GENI;
        }

        /// <summary>
        /// Method to Check the Page Condition to reload the required Api Methods.
        /// </summary>
        /// <returns>The page condition.</returns>
        /// <param name="apiMethodName">Api method name.</param>
        /// <param name="facilityId">Facility identifier.</param>
        public bool RefreshPageCondition(string apiMethodName, int facilityId) {

            // The refresh key joins facility and API method, e.g. facility 42 and method
            // "GetAlarms" give "42_GetAlarms", so each facility keeps its own timer per call. A
            // missing key means the data was never loaded for this pair, so a reload is due.
            if (!App.RefreshPageByTime.ContainsKey(facilityId.ToString() + "_" + apiMethodName)) {
                return true;
            }
            // Reload only once at least two hours have passed since the last recorded refresh; a
            // refresh at 09:00 allows the next one from 11:00 on, measured in local time.
            if (App.RefreshPageByTime.ContainsKey(facilityId.ToString() + "_" + apiMethodName)) {
                return (DateTime.Now - App.RefreshPageByTime[facilityId.ToString() + "_" + apiMethodName])
                    .TotalHours >= App.REFRESH_HOURS;
            }

            return false;
        }

        /// <summary>
        /// Method to Update the Page Refresh Time.
        /// </summary>
        /// <param name="apiMethodName">Api method name.</param>
        /// <param name="facilityId">Facility identifier.</param>
        public void UpdatePageRefreshTime(string apiMethodName, int facilityId) {
            // AddOrUpdate writes the current time whether or not the key exists, restarting the
            // two-hour window that RefreshPageCondition checks. Call it after the API load, or a
            // failed load would still postpone the next attempt.
            App.RefreshPageByTime.AddOrUpdate(facilityId.ToString() + "_" + apiMethodName, DateTime.Now, (key, value) => DateTime.Now);
        }

        /// <summary>
        /// Custom Goback Action for Android back button and Iphone back chevron.
        /// On the alarm details page, deletes the email attachments folder and resets the email attachment path.
        /// </summary>
        /// <returns></returns>
        public async Task NavigateBackAsync() {

            //Remove Email attachments on click of back button
            if (App.Instance.CurrentPage == "Alarm Details") {
                // The attachments folder is deleted only with storage permission granted;
                // otherwise it stays on disk while the path and page state below are still reset.
                if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage) == PermissionStatus.Granted) {
                    DependencyService.Get<IFileSystem>().DeleteFolder("EmailAttachments");
                }
                if (!string.IsNullOrEmpty(App.Instance.EmailAttachmentPath)) {
                    App.Instance.EmailAttachmentPath = string.Empty;
                }
                // Leaving the alarm details page drops its parameter ID and page marker, so the
                // next page does not see them as current.
                App.ParameterIdForData = null;
                App.Instance.CurrentPage = string.Empty;
            }

            if (App.IsEnabledUrlScheme) {
                App.IsEnabledUrlScheme = false;
            }

            // Set on every back navigation, whichever page is being left.
            App.IsAlarmsCustomersListPage = true;

            // State is reset before navigating so that the page shown next reads the updated App
            // flags.
            await mNavigationService.GoBackAsync();
        }


        /// <summary>
        /// Method to show Details of Top Alarm on Clicking the Navigation bar title
        /// </summary>
        /// <param name="title">Title.</param>
        public void ShowNavigationBarTitle(string title) {
            // A null or empty title shows no toast.
            if (!string.IsNullOrEmpty(title)) {
                ShowToastMessage(title);
            }
        }

        /// <summary>
        /// Method to Displays Toast Message with the given message
        /// </summary>
        /// <param name="message">Message.</param>
        public void ShowToastMessage(string message) {
            DependencyService.Get<IToast>().ShowToastMessage(message);
        }

        /// <summary>
        /// Save the navigation parameter
        /// </summary>
        /// <param name="navigationParameterConstant"></param>
        /// <param name="value"></param>
        public void SetNavigationParameter(string navigationParameterConstant, object value) {
            mCustomNavigationHelper.SetNavigationParameter(navigationParameterConstant, value);
        }

        /// <summary>
        /// Gives the navigation parameter's value
        /// </summary>
        /// <param name="navigationParameterConstant"></param>
        public object GetNavigationParameter(string navigationParameterConstant) {
            return mCustomNavigationHelper.GetNavigationParameter(navigationParameterConstant);
        }

        /// <summary>
        /// Checks whether the navigation parameter exists
        /// </summary>
        /// <param name="navigationParameterConstant"></param>
        public bool HasNavigationParameter(string navigationParameterConstant) {
            return mCustomNavigationHelper.HasNavigationParameter(navigationParameterConstant);
        }

        /// <summary>
        /// Clears all navigation parameter
        /// </summary>
        public void ClearNavigationParameters() {
            mCustomNavigationHelper.ClearNavigationParameters();
        }

        /// <summary> 
        /// Called when the view model is destroyed
        /// </summary>
        public virtual void Destroy() {

        }

        /// <summary>
        /// To Report Metric with actionName to AppD
        /// </summary>
        /// <param name="actionName">API/PageName for which action object is to be registered</param>
        public async void ReportAppDynamicActionMetric(string actionName) {
            // The metric is sent only with a non-blank name and a data connection; offline actions
            // are not queued and are lost.
            if (!String.IsNullOrWhiteSpace(actionName) && await App.IsDataConnected()) {
                Instrumentation.ReportMetricWithName(actionName, 1);
            }
        }

        public virtual void OnNavigatedFrom(INavigationParameters parameters) {

        }

        /// <summary>
        /// Posts the action metric in AppDynamics when the page is navigated to
        /// </summary>
        /// <param name="parameters"></param>
        public virtual async void OnNavigatedTo(INavigationParameters parameters) {
            // Report metric in AppD
            if (!String.IsNullOrWhiteSpace(AppDMetricName) && await App.IsDataConnected()) {
                Instrumentation.ReportMetricWithName(AppDMetricName, 1);
                // Tags the session with this page's metric name, replacing the value set by the
                // previous page.
                Instrumentation.SetUserData("Component", AppDMetricName);
            }
        }

        public virtual void OnNavigatingTo(INavigationParameters parameters) {

        }
    }
}
