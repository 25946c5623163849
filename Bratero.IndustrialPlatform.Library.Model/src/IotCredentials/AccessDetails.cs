/*
 * Holds the outcome of a credential check: Result and Reason, the alias and cipher, an optional
 * expiration, the user id and name, and the KvSecretId and ReferenceId.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class AccessDetails
    {
        public string Alias { get; set; }

        public string Cipher { get; set; }

        public string KvSecretId { get; set; }

        public bool Result { get; set; }

        public string Reason { get; set; }

        public DateTime? Expiration { get; set; }

        public long UserNameId { get; set; }

        public string UserName { get; set; }

        public string ReferenceId { get; set; }
    }
}
