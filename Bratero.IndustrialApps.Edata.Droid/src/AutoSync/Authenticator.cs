using System;
using Android.Accounts;
using Android.Content;
using Android.OS;

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    /// <summary>
    /// Stub authenticator needed only so the sync framework has an account type to attach periodic
    /// syncs to; it holds no credentials.
    /// </summary>
    public class Authenticator : AbstractAccountAuthenticator
    {
        public Authenticator(Context context) : base(context)
        {
        }

		/// <summary>Editing account properties is not supported.</summary>
		/// <param name="response"> The response.</param>
		/// <param name="accountType">User account type.</param>
		public override Bundle EditProperties(AccountAuthenticatorResponse response, string accountType)
        {
            throw new NotSupportedException("Editing account properties for this application is not supported!");
        }

		/// <summary>Adding an account is not handled.</summary>
		/// <param name="response">The response.</param>
		/// <param name="accountType">User account type.</param>
		/// <param name="authTokenType">The authentication token type.</param>
		/// <param name="requiredFeatures">User required features.</param>
		/// <param name="options">User required options.</param>
		/// <returns>Null.</returns>
		public override Bundle AddAccount(AccountAuthenticatorResponse response, string accountType, string authTokenType, string[] requiredFeatures, Bundle options)
        {
            // Returning null adds no account through the account UI; accounts are added directly
            // by AutoSync.CreateSyncAccount.
            return null;
        }

		/// <summary>Confirming account credentials is not handled.</summary>
		/// <param name="response">Authentication response.</param>
		/// <param name="account">User account.</param>
		/// <param name="options">User options.</param>
		/// <returns>Null.</returns>
		public override Bundle ConfirmCredentials(AccountAuthenticatorResponse response, Account account, Bundle options)
        {
            return null;
        }

		/// <summary>Getting the account token is not supported.</summary>
		/// <param name="response">Authentication response.</param>
		/// <param name="account">User account.</param>
		/// <param name="authTokenType">Authentication token type.</param>
		/// <param name="options">User options.</param>
		public override Bundle GetAuthToken(AccountAuthenticatorResponse response, Account account, string authTokenType, Bundle options)
        {
            throw new NotSupportedException("Getting account token for this application is not supported!");
        }

		/// <summary>Getting the account token label is not supported.</summary>
		/// <param name="authTokenType">Type of the authentication token.</param>
		public override string GetAuthTokenLabel(string authTokenType)
        {
            throw new NotSupportedException("Getting account token label for this application is not supported!");
        }

		/// <summary>Updating account credentials is not supported.</summary>
		/// <param name="response">Authentication response.</param>
		/// <param name="account">User account.</param>
		/// <param name="authTokenType">Authentication token type.</param>
		/// <param name="options">User options.</param>
		public override Bundle UpdateCredentials(AccountAuthenticatorResponse response, Account account, string authTokenType, Bundle options)
        {
            throw new NotSupportedException("Updating account credentials for this application is not supported!");
        }

		/// <summary>Account features processing is not supported.</summary>
		/// <param name="response">Authentication response.</param>
		/// <param name="account">User account.</param>
		/// <param name="features">User features.</param>
		public override Bundle HasFeatures(AccountAuthenticatorResponse response, Account account, string[] features)
        {
            throw new NotSupportedException("Operation 'HasFeatures' for account in this application is not supported!");
        }
    }
}
