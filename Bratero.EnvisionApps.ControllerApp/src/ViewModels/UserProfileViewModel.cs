/*
 * Holds one user's profile details and enabled-feature list in memory, turning service models into
 * the forms the interface returns. SetUserProfile builds a new UserProfileNotificationSetting by
 * flattening a UserProfile's user and preference data. SetUserFeaturesList copies incoming
 * features into a fresh observable collection under a lock. The profile getter creates an empty
 * settings object on demand, while the feature list stays null until it is first set.
 */
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Foundation;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class UserProfileViewModel : IUserProfileViewModel
    {
        /// <summary>
        /// Static, so one lock is shared by every instance, and feature-list updates across
        /// instances run one at a time.
        /// </summary>
        static object mLocker = new object();
        private UserProfileNotificationSetting mUserProfileDetails;

        /// <summary>
        /// Creates an empty settings object on first read, so GetUserProfile returns a non-null
        /// value even before SetUserProfile has been called.
        /// </summary>
        private UserProfileNotificationSetting UserProfileDetails
        {
            get
            {
                if(mUserProfileDetails == null)
                {
                    mUserProfileDetails = new UserProfileNotificationSetting();
                }
                return mUserProfileDetails;
            }

            set
            {
                mUserProfileDetails = value;
            }
        }

        public ObservableCollection<UserEnabledFeatures> UserEnabledFeaturesList { get; set; } 
        
        public UserProfileNotificationSetting GetUserProfile()
        {
            return UserProfileDetails;
        }
        
        public ObservableCollection<UserEnabledFeatures> GetUserFeaturesList()
        {
            return UserEnabledFeaturesList;
        }

        /// <summary>
        /// A null argument leaves the current list untouched rather than clearing it.
        /// </summary>
        public void SetUserFeaturesList(IList<UserEnabledFeatures> userEnabledFeatures)
        {
            lock (mLocker)
            {
                if (userEnabledFeatures != null)
                {
                    // Each item is copied into a new UserEnabledFeatures with only UserId,
                    // FeatureId and Name set, so later changes to the caller's objects do not
                    // reach the stored list.
                    var features = userEnabledFeatures.Select(item => new UserEnabledFeatures()
                    {
                        UserId = item.UserId,
                        FeatureId = item.FeatureId,
                        Name = item.Name,
                    }).ToList();


                    // The property is replaced with a new collection rather than updated in place,
                    // so code holding the previous collection keeps seeing the old items.
                    UserEnabledFeaturesList = new ObservableCollection<UserEnabledFeatures>(features);
                }
            }
        }

        public void SetUserProfile(UserProfile newUserProfile)
        {
            // Replaced first, so a null profile leaves an empty settings object instead of the
            // previous user's data.
            UserProfileDetails = new UserProfileNotificationSetting();
            if (newUserProfile != null)
            {
                UserProfileDetails.Company = newUserProfile.Company;
                UserProfileDetails.CountryName = newUserProfile.CountryName;
                UserProfileDetails.RegionName = newUserProfile.RegionName;
                // For region "North" and country "Land" this gives "North, Land". A null part is
                // concatenated as empty, giving for example ", Land".
                UserProfileDetails.RegionAndCountryName = newUserProfile.RegionName + ", " + newUserProfile.CountryName;

                // When User is null, the role, contact, name and customer fields keep their
                // defaults.
                if(newUserProfile.User != null)
                {
                    UserProfileDetails.Role = newUserProfile.User.UserType.ToString();
                    UserProfileDetails.EmailAddress = newUserProfile.User.EmailAddress;
                    UserProfileDetails.Mobile = newUserProfile.User.Mobile;
                    UserProfileDetails.Phone = newUserProfile.User.Phone;
                    UserProfileDetails.UserName = newUserProfile.User.FirstName + " " + newUserProfile.User.LastName;
                    UserProfileDetails.IsCustomer = newUserProfile.User.IsCustomer;
                }
                // Without preferences, every notification flag is false and the image path is
                // empty rather than null.
                if (newUserProfile.UserPreferences != null)
                {
                    UserProfileDetails.DoReceiveCriticalAlarms = newUserProfile.UserPreferences.ReceiveCriticalAlarms;
                    UserProfileDetails.DoReceiveNonCriticalAlarms = newUserProfile.UserPreferences.ReceiveNonCriticalAlarms;
                    UserProfileDetails.DoReceiveSuperCriticalAlarms = newUserProfile.UserPreferences.ReceiveSuperCriticalAlarms;
                    UserProfileDetails.UserImagePath = newUserProfile.UserPreferences.UserImagePath;
                    UserProfileDetails.DoReceiveEmailNotifications = newUserProfile.UserPreferences.ReceiveEmailNotifications;
                }
                else
                {
                    // set false for all alarms preferences
                    UserProfileDetails.DoReceiveCriticalAlarms = false;
                    UserProfileDetails.DoReceiveNonCriticalAlarms = false;
                    UserProfileDetails.DoReceiveSuperCriticalAlarms = false;
                    UserProfileDetails.DoReceiveEmailNotifications = false;
                    UserProfileDetails.UserImagePath = "";
                }
            }
        }
  }
}
