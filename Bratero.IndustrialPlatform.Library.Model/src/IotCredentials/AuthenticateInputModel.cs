/*
 * Carries an alias and cipher pair submitted for authentication.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class AuthenticateInputModel
    {
        public string Alias { get; set; }

        public string Cipher { get; set; }
    }
}
