/*
 * Maps an OAuth 2.0 token-endpoint JSON reply onto properties by its snake_case names. ExpiresIn
 * holds "expires_in", which that standard gives as a lifetime in seconds.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base.Okta
{
	using Newtonsoft.Json;

	public class OktaTokenInfo
	{
		[JsonProperty("access_token")]
		public string AccessToken { get; set; }

		[JsonProperty("id_token")]
		public string IdToken { get; set; }

		[JsonProperty("expires_in")]
		public int ExpiresIn { get; set; }

		[JsonProperty("token_type")]
		public string TokenType { get; set; }

		[JsonProperty("scope")]
		public string Scope { get; set; }

		[JsonProperty("state")]
		public string State { get; set; }

		[JsonProperty("refresh_token")]
		public string RefreshToken { get; set; }
	}
}
