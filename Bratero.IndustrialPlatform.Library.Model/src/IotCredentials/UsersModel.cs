namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    /// <summary>
    /// User fields sent in a request. The counts are nullable.
    /// </summary>
    public class UsersModel
    {
        public long UsernameId { get; set; }

        public string UserName { get; set; }

        public string CredentialType { get; set; }

        public string SecurityLevel { get; set; }

        public int? SequenceNumber { get; set; }

        public int? DaysPasswordLives { get; set; }
    }
}
