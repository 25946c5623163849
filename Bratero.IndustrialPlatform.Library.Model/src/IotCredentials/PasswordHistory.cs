/*
 * One stored password entry for a user id, with its KVSecretId, source application and creation
 * time. Expiration is kept as a string, and nothing here parses it. The empty constructor leaves
 * CreatedOn at DateTime.MinValue.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class PasswordHistory
    {
        public int PasswordId { get; set; }

        public int UserNameId { get; set; }

        public string KVSecretId { get; set; }

        public string Expiration { get; set; }

        public string SourceApplication { get; set; }

        public DateTime CreatedOn { get; set; }

        public PasswordHistory()
        {
        }

        public PasswordHistory(int passwordId, int userNameId, string kVSecretId, string expiration, string sourceApplication, DateTime createdOn)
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
