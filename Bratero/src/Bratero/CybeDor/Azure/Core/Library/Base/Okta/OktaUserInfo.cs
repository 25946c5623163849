/*
 * Maps the OpenID Connect user-info JSON reply, fetched by GetUserInformationAsync, onto
 * properties by the standard claim names. Sub is the subject identifier. Any claim missing from
 * the reply leaves its property null, or false for EmailVerified.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base.Okta
{
	using Newtonsoft.Json;

	public class OktaUserInfo
	{
		[JsonProperty("sub")]
		public string Sub { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("nickname")]
		public string Nickname { get; set; }

		[JsonProperty("given_name")]
		public string GivenName { get; set; }

		[JsonProperty("middle_name")]
		public string MiddleName { get; set; }

		[JsonProperty("family_name")]
		public string FamilyName { get; set; }

		[JsonProperty("profile")]
		public string Profile { get; set; }

		[JsonProperty("zoneinfo")]
		public string Zoneinfo { get; set; }

		[JsonProperty("locale")]
		public string Locale { get; set; }

		[JsonProperty("email")]
		public string Email { get; set; }

		[JsonProperty("email_verified")]
		public bool EmailVerified { get; set; }

		[JsonProperty("phone_number")]
		public string PhoneNumber { get; set; }
	}
}
