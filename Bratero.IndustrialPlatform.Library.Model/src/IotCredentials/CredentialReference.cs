/*
 * Row describing one credential reference: its numeric id, the ReferenceId string, a reference
 * type id, the source application, and created and modified times. Both DateTime fields are
 * non-nullable, so the empty constructor leaves them at DateTime.MinValue. The full constructor
 * sets all six values.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class CredentialReference
    {
        public int CredentialReferenceId { get; set; }

        public string ReferenceId { get; set; }

        public int ReferenceTypeId { get; set; }

        public string SourceApplication { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public CredentialReference()
        {
        }

        public CredentialReference(int credentialReferenceId, string referenceId, int referenceTypeId, string sourceApplication, DateTime createdOn, DateTime modifiedOn)
        {
            CredentialReferenceId = credentialReferenceId;
            ReferenceId = referenceId;
            ReferenceTypeId = referenceTypeId;
            SourceApplication = sourceApplication;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
