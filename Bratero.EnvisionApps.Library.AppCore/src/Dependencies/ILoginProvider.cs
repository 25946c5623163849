/*
 * Declares the login contract: DoLogin returns an MSAL AuthenticationResult, and the secure store
 * keeps tokens that come back later as REST TokenCredentials.
 */
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Microsoft.Rest;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies {
    public interface ILoginProvider
    {
        Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri);
        Task<TokenCredentials> RetrieveTokenFromSecureStore();
        /// <summary>
        /// Unlike the other store operations this is synchronous, and it takes the whole
        /// AuthenticationResult rather than TokenCredentials.
        /// </summary>
        void StoreTokenInSecureStore(AuthenticationResult authResult);
        Task RemoveTokenFromSecureStore();
        Task ClearAccountCache();
        bool IsUserAuthenticated(string authority, string clientId, string returnUri);
    }
}
