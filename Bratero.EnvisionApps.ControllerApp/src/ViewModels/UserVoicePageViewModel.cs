/*
 * Exposes the feedback page address as a bindable Uri that the view reads. The constructor keeps
 * the injected services in fields, sets the title and builds the Uri once from a global setting.
 * After that, the address changes only if a caller assigns the property.
 */
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Prism.Events;
using Prism.Navigation;
using System;
using Prism.Commands;
using Telerik.XamarinForms.Input;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Hosts the in-app feedback page, whose address is fixed when this view model is built.
    /// </summary>
    public class UserVoicePageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Fields

        private IEventAggregator mEventAggregator;
        private IFacilitiesViewModel mFacilityViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        private IUserProfileViewModel mUserProfileViewModel;
        /// <summary>
        /// Backing field for UserVoiceSourceURL; it is null until the constructor assigns the
        /// property.
        /// </summary>
        private Uri mUserVoiceSourceURL;
        #endregion

        #region Properties

        public Uri UserVoiceSourceURL { 
            get
            {
                return mUserVoiceSourceURL;
            }
            set
            {
                // There is no equality check, so assigning the same Uri again still raises a
                // change notification.
                mUserVoiceSourceURL = value;
                RaisePropertyChanged(nameof(UserVoiceSourceURL));
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The screen name passed to the base constructor is separate text from the Title set
        /// below.
        /// </summary>
        public UserVoicePageViewModel(INavigationService navigationService, IEventAggregator eventAggregatorInstance, IFacilitiesViewModel facilityViewModelInstance, IAlarmsViewModel alarmsViewModelInstance, IUserProfileViewModel userProfileViewModel, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "User Voice screen")
        {
            mFacilityViewModel = facilityViewModelInstance;
            mAlarmsViewModel = alarmsViewModelInstance;
            mEventAggregator = eventAggregatorInstance;
            mUserProfileViewModel = userProfileViewModel;
            Title = "UserVoice feedback";
            // The Uri constructor throws here if the configured address is not an absolute URI,
            // which stops page creation.
            UserVoiceSourceURL = new Uri(Library.AppCore.GlobalSettings.USERVOICE_ALARMSAPP_SOURCE_URL);
        }

        #endregion
    }
}
