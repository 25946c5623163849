/*
 * Authentication outcome: a Result flag, its Reason and the user name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class AuthenticateOutputModel
    {
        public string UserName { get; set; }

        public string Reason { get; set; }

        public bool Result { get; set; }
    }
}
