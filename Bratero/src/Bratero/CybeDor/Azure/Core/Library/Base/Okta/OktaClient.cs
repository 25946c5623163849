/*
 * Sends HTTP requests that accept JSON to an OpenID Connect provider, each on a new HttpClient
 * that GetClient builds with an optional bearer token. GetConfigurationAsync loads the discovery
 * document. GetOrPostAsync sends a GET when the body is null, or a form-encoded POST otherwise. It
 * throws on a non-success status and otherwise deserializes the JSON reply into the requested
 * type. GetUserInformationAsync sends a GET to the user-info endpoint taken from that discovery
 * configuration.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base.Okta
{
	using System;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Threading.Tasks;
	using Microsoft.IdentityModel.Protocols.OpenIdConnect;
	using Newtonsoft.Json;

	public class OktaClient
	{
		private const string JsonMimeType = "application/json";
		private static string AuthHeaderName = "Authorization";

		/// <summary>
		/// A null, empty or whitespace token gives a client with no Authorization header; any other
		/// token is sent as "Bearer " followed by the token.
		/// </summary>
		public static HttpClient GetClient(string accessToken = null)
		{
			var client = new HttpClient();
			client.DefaultRequestHeaders.Accept.Clear();
			client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(JsonMimeType));

			// add auth header if authenticating
			if (!string.IsNullOrWhiteSpace(accessToken))
			{
				client.DefaultRequestHeaders.Remove(AuthHeaderName);
				client.DefaultRequestHeaders.Add(AuthHeaderName, $"Bearer {accessToken}");
			}

			return client;
		}

		public static async Task<OpenIdConnectConfiguration> GetConfigurationAsync(string discoAddress, string accessToken = null)
		{
			HttpResponseMessage response = null;
			using (var client = GetClient(accessToken))
			{
				// send request
				response = await client.GetAsync(new Uri(discoAddress));
			}

			return JsonConvert.DeserializeObject<OpenIdConnectConfiguration>(await response.Content.ReadAsStringAsync());
		}

		public static async Task<Tout> GetOrPostAsync<Tout>(string requestUrl, Dictionary<string, string> body, string accessToken = null)
		{
			HttpResponseMessage msg;
			using (var client = GetClient(accessToken))
			{
				if (body == null)
				{
					msg = await client.GetAsync(requestUrl);
				}
				else
				{
					msg = await client.PostAsync(new Uri(requestUrl), TransformContent(body));
				}
			}

			var json = await msg.Content.ReadAsStringAsync();
			// A non-success status throws a plain Exception whose message is the raw response
			// body, before deserialization is tried.
			ThrowOnError(msg, json);
			return JsonConvert.DeserializeObject<Tout>(json);
		}

		public static Task<OktaUserInfo> GetUserInformationAsync(OpenIdConnectConfiguration config, string accessToken)
		{
			return GetOrPostAsync<OktaUserInfo>(config.UserInfoEndpoint, null, accessToken);
		}

		protected static HttpContent TransformContent(Dictionary<string, string> obj)
		{
			var content = new FormUrlEncodedContent(obj);
			content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");
			return content;
		}

		private static void ThrowOnError(HttpResponseMessage msg, string json)
		{
			if (!msg.IsSuccessStatusCode)
			{
				throw new Exception(json);
			}
		}
	}
}
