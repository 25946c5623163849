// Stand-in for MSAL.NET's result, account and exception types (Microsoft.Identity.Client): the members the apps use.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Claims;

namespace Microsoft.Identity.Client
{
    public interface IAccount
    {
        string Username { get; }

        string Environment { get; }

        AccountId HomeAccountId { get; }
    }

    public class AccountId
    {
        public AccountId(string identifier)
        {
            Identifier = identifier;
        }

        /// <summary>The account's home id: object id and tenant id, dot-separated.</summary>
        public string Identifier { get; }
    }

    public class AuthenticationResultMetadata
    {
    }

    public class AuthenticationResult
    {
        /// <summary>
        /// This stub keeps only the access token, unique id, expiry, account and claims principal
        /// and ignores every other argument. MSAL's AuthenticationResult also exposes values such
        /// as TenantId, IdToken, Scopes and CorrelationId.
        /// </summary>
        public AuthenticationResult(string accessToken, bool isExtendedLifeTimeToken, string uniqueId, DateTimeOffset expiresOn,
            DateTimeOffset extendedExpiresOn, string tenantId, IAccount account, string idToken, IEnumerable<string> scopes,
            Guid correlationId, string tokenType = "Bearer", AuthenticationResultMetadata authenticationResultMetadata = null,
            ClaimsPrincipal claimsPrincipal = null, string spaAuthCode = null, IReadOnlyDictionary<string, string> additionalResponseParameters = null)
        {
            AccessToken = accessToken;
            UniqueId = uniqueId;
            ExpiresOn = expiresOn;
            Account = account;
            ClaimsPrincipal = claimsPrincipal;
        }

        public string AccessToken { get; }

        /// <summary>The user's object id in the directory.</summary>
        public string UniqueId { get; }

        public DateTimeOffset ExpiresOn { get; }

        public IAccount Account { get; }

        /// <summary>The id token's claims.</summary>
        public ClaimsPrincipal ClaimsPrincipal { get; }
    }

    public class MsalException : Exception
    {
        public MsalException(string errorCode, string errorMessage) : base(errorMessage)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }
    }

    public class MsalClientException : MsalException
    {
        public MsalClientException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }

    public class MsalServiceException : MsalException
    {
        public MsalServiceException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }

    /// <summary>The silent call cannot give a token: the user must sign in interactively.</summary>
    public class MsalUiRequiredException : MsalServiceException
    {
        public MsalUiRequiredException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }

    public interface IMsalHttpClientFactory
    {
        HttpClient GetHttpClient();
    }
}
