/*
 * Groups a list of users under one credential reference id, its ReferenceId and its reference type
 * name.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class UserRequestModel
    {
        public long CredentialReferenceId { get; set; }

        public string ReferenceId { get; set; }

        public string ReferenceTypeName { get; set; }

        public List<UsersModel> Users { get; set; }
    }
}
