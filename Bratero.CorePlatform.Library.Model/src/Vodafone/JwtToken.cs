/*
 * Holds an access token and a session token, with an expires_in count and a token type.
 */
namespace Bratero.CorePlatform.Library.Model.Vodafone
{
    public class JwtToken
    {
        public string access_token { get; set; }
        public string sessionToken { get; set; }
        public long expires_in { get; set; }
        public string token_type { get; set; }
    }
}
