/*
 * Contract for signing in, checking for a usable token, and storing or clearing tokens kept under
 * a package name.
 */
using Microsoft.Identity.Client;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    public interface IAuthenticationService
    {
        Task<AuthenticationResult> LoginAsync();

        Task<AuthenticationResult> IsUserAuthenticated();

        void StoreTokenInSecureStore(AuthenticationResult authResult, string packageName);

        Task RemoveTokenFromSecureStore(string packageName);
    }
}
