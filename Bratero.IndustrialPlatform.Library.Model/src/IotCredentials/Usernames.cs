/*
 * One user name row combined with its credential reference and reference type. It holds ids,
 * credential type, security level, sequence number and password lifetime, source application,
 * timestamps, an active flag and an optional PasswordReference. The full constructor takes ints
 * for the two id fields and widens them to long. It also takes non-nullable ints for
 * SequenceNumber and DaysPasswordLives, so it always stores values in those two fields.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class Usernames
    {
        public long UsernameId { get; set; }

        public string UserName { get; set; }

        public long CredentialReferenceId { get; set; }

        public string CredentialType { get; set; }

        public string SecurityLevel { get; set; }

        public int? SequenceNumber { get; set; }

        public int? DaysPasswordLives { get; set; }

        public string SourceApplication { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public bool IsActiveUser { get; set; }

        public int ReferenceTypeId { get; set; }

        public string ReferenceTypeName { get; set; }

        public string ReferenceId { get; set; }

        public PasswordReference PasswordReference { get; set; }

        public Usernames()
        {
        }

        /// <summary>
        /// Leaves PasswordReference null; it has to be assigned separately.
        /// </summary>
        public Usernames(int UsernameId, string UserName, int CredentialReferenceId, string CredentialType, string SecurityLevel, int SequenceNumber, int DaysPasswordLives, string SourceApplication, DateTime CreatedOn, DateTime ModifiedOn, bool IsActiveUser, string ReferenceId, int ReferenceTypeId, string ReferenceTypeName)
        {
            // Parameters share the property names, so this. is required. Without it, each line
            // would assign a parameter to itself and leave the property unset.
            this.UsernameId = UsernameId;
            this.UserName = UserName;
            this.CredentialReferenceId = CredentialReferenceId;
            this.CredentialType = CredentialType;
            this.SecurityLevel = SecurityLevel;
            this.SequenceNumber = SequenceNumber;
            this.DaysPasswordLives = DaysPasswordLives;
            this.SourceApplication = SourceApplication;
            this.CreatedOn = CreatedOn;
            this.ModifiedOn = ModifiedOn;
            this.IsActiveUser = IsActiveUser;
            this.ReferenceTypeId = ReferenceTypeId;
            this.ReferenceId = ReferenceId;
            this.ReferenceTypeName = ReferenceTypeName;
        }
    }
}
