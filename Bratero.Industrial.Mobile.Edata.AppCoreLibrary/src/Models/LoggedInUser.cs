/*
 * Holds the signed-in user's id, name, email address and type name, plus the access token, its
 * expiry time and the RBIImageUploadPreference setting.
 */
using System;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models
{
    public class LoggedInUser
    {
        public long UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string AccessToken { get; set; }
        public DateTime TokenExpiresOn { get; set; }
        public string RBIImageUploadPreference { get; set; }
        public string UserTypeName { get; set; }

    }
}
