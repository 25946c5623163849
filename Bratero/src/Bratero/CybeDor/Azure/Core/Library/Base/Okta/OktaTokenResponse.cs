/*
 * Maps a token introspection JSON reply onto properties by its snake_case field names. Active
 * tells whether the token is currently active. Exp and Iat hold the expiry and issue times as
 * whole-number epoch seconds.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base.Okta
{
	using System.Collections.Generic;
	using Newtonsoft.Json;

	public class OktaTokenResponse
	{
		[JsonProperty("active")]
		public bool Active { get; set; }

		[JsonProperty("token_type")]
		public string TokenType { get; set; }

		[JsonProperty("scope")]
		public string Scope { get; set; }

		[JsonProperty("client_id")]
		public string ClientId { get; set; }

		[JsonProperty("username")]
		public string Username { get; set; }

		[JsonProperty("exp")]
		public int Exp { get; set; }

		[JsonProperty("iat")]
		public int Iat { get; set; }

		[JsonProperty("sub")]
		public string Sub { get; set; }

		[JsonProperty("aud")]
		public string Aud { get; set; }

		[JsonProperty("iss")]
		public string Iss { get; set; }

		[JsonProperty("jti")]
		public string Jti { get; set; }

		[JsonProperty("uid")]
		public string Uid { get; set; }

		/// <summary>
		/// These last three fields are claims beyond the standard introspection set, and
		/// flight_number must arrive as a JSON array of strings.
		/// </summary>
		[JsonProperty("number_of_flights")]
		public int NumberOfFlights { get; set; }

		[JsonProperty("flight_number")]
		public List<string> FlightNumber { get; set; }

		[JsonProperty("custom_claim")]
		public string CustomClaim { get; set; }
	}
}
