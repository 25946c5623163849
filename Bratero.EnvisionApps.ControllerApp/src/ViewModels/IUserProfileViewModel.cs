/*
 * Declares a store for a user's profile and enabled features: setters take a UserProfile and a
 * list of UserEnabledFeatures, and getters return a UserProfileNotificationSetting and an
 * observable collection.
 */
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Foundation;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public interface IUserProfileViewModel
    {

        UserProfileNotificationSetting GetUserProfile();

        ObservableCollection<UserEnabledFeatures> GetUserFeaturesList();
        
        void SetUserFeaturesList(IList<UserEnabledFeatures> userEnabledFeatures);
        void SetUserProfile(UserProfile userProfileDetails);
    }

}
