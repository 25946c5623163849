/*
 * Profile of the signed-in user: id, names, email, user type and an image upload preference, plus
 * the access token and the time it expires.
 */
using System;

namespace Bratero.IndustrialApps.Library.AppCore.Models
{
    public class LoggedInUser
    {
        #region Properties

        public long UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string AccessToken { get; set; }

        public DateTime TokenExpiresOn { get; set; }

        public string RBIImageUploadPreference { get; set; }

        public string UserTypeName { get; set; }

        #endregion 
    }
}
