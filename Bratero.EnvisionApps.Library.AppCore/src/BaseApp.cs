/*
 * Implements ILoginProvider as an abstract base with all six members abstract, so each platform
 * subclass supplies the interactive login, reading, storing and removing tokens in a secure store,
 * clearing the account cache and checking whether the user is authenticated.
 */
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.Library.AppCore
{
    public abstract class BaseApp : ILoginProvider
    {
        public abstract Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri);
        public abstract Task<TokenCredentials> RetrieveTokenFromSecureStore();
        public abstract void StoreTokenInSecureStore(AuthenticationResult authResult);
        public abstract Task RemoveTokenFromSecureStore();
        public abstract Task ClearAccountCache();
        public abstract bool IsUserAuthenticated(string authority, string clientId, string returnUri);
    }
}
