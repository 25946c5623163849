/*
 * Code-behind for a page with an alarms tab and a customers-or-sites tab. It hides the navigation
 * bar, blocks the hardware back button and sends each header button tap to the view model's
 * header-icon command with a page name. On appearing it subscribes to a refresh message and the
 * app's resume event, picks an iOS tab header template, and starts a 60-second notification-count
 * timer. On disappearing it clears the timer flag and removes both subscriptions, so appearing and
 * disappearing stay paired.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Community;
using Prism;
using Prism.Unity;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsCustomersListPage : ContentPageBase
    {
        /// <summary>
        /// View model read from the binding context that XAML sets; it is null if the context is
        /// another type, and every handler checks for that before using it.
        /// </summary>
        AlarmsCustomersListPageViewModel mBindingContextVM;
        public AlarmsCustomersListPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            mBindingContextVM = this.BindingContext as AlarmsCustomersListPageViewModel;
            // Selects the first tab as soon as the page is built.
            SelectAlarmsTab();
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Stores the width in a static on App, so other code can read the latest allocated
            // width.
            App.ScreenWidth = width;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            stkUserVoice.IsVisible = App.IsUserVoiceFeedbackVisible;
            this.stkGeneratePassword.IsVisible = App.IsPasswordGeneratorVisible;
            (PrismApplicationBase.Current as App).OnResumeHandler += Handle_OnResumeHandler;
            if (mBindingContextVM != null)
            {           
                // Paired with the Unsubscribe in OnDisappearing, so the handler runs only while
                // the page is shown; each message reloads both alarms and customers.
                MessagingCenter.Subscribe<object>(this, "RefreshAlarmsCustomersList", (sender) => {
                    this.mBindingContextVM.RefreshAlarmsCommand.Execute(null);
                    this.mBindingContextVM.RefreshCustomersCommand.Execute(null);
                });
                // Header templates are chosen only on iOS; other platforms keep the XAML header.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    this.CustomersOrSitesControlTemplate();
                }

                // An admin with exactly one facility gets the alarms tab reselected on every
                // appearance.
                if (App.WebUser != null && App.WebUser.UserType == UserType.Admin && mBindingContextVM.mFacilityViewModel.GetFacilities().Count == 1)
                {
                    this.SelectAlarmsTab();
                }

            }
            // A new timer is started on each appearance; it keeps firing only while
            // App.EnableNotificationTimer is true.
            this.NotificationCountRefreshTimer();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press, so the page cannot be left with the hardware
            // back button.
            return true;
        }
        public void OnSearchButtonPressed(object sender, EventArgs e)
        {
            if (mBindingContextVM != null)
            {
               // The string names the page the view model's command is asked to open.
               mBindingContextVM.OnHeaderIconClickedCommand.Execute("SearchAlarmsCustomersPage");
            }
        }
        public void OnNotificationsButtonPressed(object sender, EventArgs e)
        {
            if (App.WebUser != null && mBindingContextVM != null)
            {
               mBindingContextVM.OnHeaderIconClickedCommand.Execute("NotificationsPage");
            }
        }
        public void OnProfileButtonPressed(object sender, EventArgs e)
        {
            if (App.WebUser != null && mBindingContextVM != null)
            {
               mBindingContextVM.OnHeaderIconClickedCommand.Execute("UserProfilePage");
            }
        }
        public void OnUserVoiceButtonPressed(object sender, EventArgs e)
        {
            if (App.WebUser != null && mBindingContextVM != null)
            {
                mBindingContextVM.OnHeaderIconClickedCommand.Execute("UserVoicePage");
            }
        }
        public void OnGeneratePasswordButtonPressed(object sender, EventArgs e)
        {
            if (App.WebUser != null && mBindingContextVM != null)
            {
                mBindingContextVM.OnHeaderIconClickedCommand.Execute("PasswordGeneratorPage");
            }
        }

        /// <summary>
        /// Choice: non-admin gets Customers; an admin with zero facilities gets Sites and
        /// HasSiteAlignments set false; an admin with more than one facility gets Sites; an admin
        /// with one facility gets Programs if it has more than one controller technology, otherwise
        /// Controllers. Example: admin, one facility, three technologies gives Programs.
        /// </summary>
        private void CustomersOrSitesControlTemplate()
        {
            if (App.WebUser != null && mBindingContextVM != null)
            {
                if (App.WebUser.UserType == UserType.Admin)
                {
                    if (mBindingContextVM.mFacilityViewModel.GetFacilities().Count != 0)
                    {
                        if (mBindingContextVM.mFacilityViewModel.GetFacilities().Count > 1)
                        {
                            itemCustomerOrSitesTabView.Header.ControlTemplate = Application.Current.Resources["IOSHeaderControlTemplateSites"] as ControlTemplate;
                        }
                        else
                        {
                            // Reached only when the count is exactly one, so FirstOrDefault
                            // returns that single facility.
                            var controllerTechnologies = mBindingContextVM.mControllersViewModel.GetControllerTechnologiesByFacilityId(mBindingContextVM.mFacilityViewModel.GetFacilities().FirstOrDefault().Id);
                            if (controllerTechnologies.Count != 0 && controllerTechnologies.Count > 1)
                            {
                                itemCustomerOrSitesTabView.Header.ControlTemplate = Application.Current.Resources["IOSHeaderControlTemplatePrograms"] as ControlTemplate;
                            }
                            else
                            {
                                itemCustomerOrSitesTabView.Header.ControlTemplate = Application.Current.Resources["IOSHeaderControlTemplateControllers"] as ControlTemplate;
                            }
                        }
                    }
                    else
                    {
                        itemCustomerOrSitesTabView.Header.ControlTemplate = Application.Current.Resources["IOSHeaderControlTemplateSites"] as ControlTemplate;
                        mBindingContextVM.HasSiteAlignments = false;
                    }
                }
                else
                {
                    itemCustomerOrSitesTabView.Header.ControlTemplate = Application.Current.Resources["IOSHeaderControlTemplateCustomers"] as ControlTemplate;
                }
            }
        }
        private void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            // Starts a notification timer again when the app resumes.
            this.NotificationCountRefreshTimer();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing the flag makes the running timer callback return false at its next tick,
            // which stops it.
            App.EnableNotificationTimer = false;
            MessagingCenter.Unsubscribe<object>(this, "RefreshAlarmsCustomersList");
            (PrismApplicationBase.Current as App).OnResumeHandler -= Handle_OnResumeHandler;

        }

        private void NotificationCountRefreshTimer()
        {

            // The first refresh comes after 60 seconds, not at once; returning the flag keeps the
            // timer repeating while it is true.
            Device.StartTimer(TimeSpan.FromSeconds(60), () =>
            {
                if (App.EnableNotificationTimer && this.mBindingContextVM != null)
                {
                    mBindingContextVM.RefreshNotificationsCount();
                }
                return App.EnableNotificationTimer;
            });

        }
        private void SelectAlarmsTab()
        {
            // If Items is null, SelectedItem is set to null.
            this.alarmsCustomersTabView.SelectedItem = this.alarmsCustomersTabView.Items?.FirstOrDefault();
        }
    }
}
