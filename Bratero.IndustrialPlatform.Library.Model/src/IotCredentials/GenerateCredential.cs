/*
 * CredentialModel combines three request parts: the MAC address, model and serial number with
 * their reference; the user name settings; and the password. SequenceNumber and DaysPasswordLives
 * are nullable, so either can be left out. Every property is null until set, and nothing here
 * checks the parts against each other.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class CredentialModel
    {
        public IOTCredentialModel Credential { get; set; }

        public IOTCredentialUserModel UserName { get; set; }

        public IOTCredentialPassword Password { get; set; }
    }

    public class IOTCredentialModel
    {
        public string MacAddress { get; set; }

        public string Model { get; set; }

        public string SerialNumber { get; set; }

        public string ReferenceId { get; set; }

        public string ReferenceType { get; set; }
    }

    public class IOTCredentialUserModel
    {
        public string CredentialType { get; set; }

        public string SecurityLevel { get; set; }

        public int? SequenceNumber { get; set; }

        public string UserName { get; set; }

        public int? DaysPasswordLives { get; set; }
    }

    public class IOTCredentialPassword
    {
        public string Password { get; set; }
    }
}
