/*
 * A password record with a long UserNameId, a KVSecretId, a string Expiration, the source
 * application and creation time, plus Pwd and IDStatus.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class PasswordReference
    {
        public int PasswordId { get; set; }

        public long UserNameId { get; set; }

        public string KVSecretId { get; set; }

        public string Expiration { get; set; }

        public string SourceApplication { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Pwd { get; set; }

        public int IDStatus { get; set; }

        public PasswordReference()
        {
        }

        /// <summary>
        /// Takes an int user id, which widens to the long property. Pwd and IDStatus are not set
        /// here, so they stay null and 0.
        /// </summary>
        public PasswordReference(int passwordId, int userNameId, string kVSecretId, string expiration, string sourceApplication, DateTime createdOn)
        {
            PasswordId = passwordId;
            UserNameId = userNameId;
            KVSecretId = kVSecretId;
            Expiration = expiration;
            SourceApplication = sourceApplication;
            CreatedOn = createdOn;
        }
    }
}
