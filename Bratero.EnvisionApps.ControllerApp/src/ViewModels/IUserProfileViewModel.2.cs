using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Foundation;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface for user profile view model
    /// </summary>
    public interface IUserProfileViewModel
    {
        /// <summary>
        /// Return User Profile
        /// </summary>
        /// <returns></returns>
        UserProfileNotificationSetting GetUserProfile();

        /// <summary>
        /// Sets the user profile
        /// </summary>
        /// <param name="newUserProfile"></param>
        void SetUserProfile(UserProfile newUserProfile);

        /// <summary>
        /// Stores the list of features enabled for the current user.
        /// </summary>
        void SetUserFeaturesList(IList<UserEnabledFeatures> userEnabledFeatures);
        /// <summary>
        /// Returns the stored list of enabled user features.
        /// </summary>
        ObservableCollection<UserEnabledFeatures> GetUserFeaturesList();
    }
}
