/*
 * Checks SecureStorageAccountStore's per-service account list: saving a username that is already
 * stored replaces its entry, and deleting removes only the named user.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Library.AppCore.Helpers;
using Xamarin.Auth;
using Xamarin.Essentials;
using Xunit;

namespace EdataCore.Tests
{
    public class SecureStorageAccountStoreTests
    {
        public SecureStorageAccountStoreTests()
        {
            // Each test instance points storage at a new, uniquely named temp folder, so no
            // accounts from earlier runs are found.
            EssentialsHost.DataDirectory = Path.Combine(Path.GetTempPath(), "edatacore-tests-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public async Task StoreReplacesSameUserAndDeleteRemovesOnlyThatUser()
        {
            const string service = "com.example.edata";
            await SecureStorageAccountStore.SaveAsync(new Account("u1") { Properties = { { "token", "old" } } }, service);
            await SecureStorageAccountStore.SaveAsync(new Account("u2") { Properties = { { "token", "t2" } } }, service);
            await SecureStorageAccountStore.SaveAsync(new Account("u1") { Properties = { { "token", "new" } } }, service);

            var accounts = await SecureStorageAccountStore.FindAccountsForServiceAsync(service);
            // After u1 is saved again, its entry comes after u2 and carries only the new token.
            Assert.Equal(new[] { "u2:t2", "u1:new" }, accounts.Select(a => a.Username + ":" + a.Properties["token"]));

            // Deleting a username that was never saved leaves both entries.
            await SecureStorageAccountStore.DeleteAsync(new Account("nobody"), service);
            Assert.Equal(2, (await SecureStorageAccountStore.FindAccountsForServiceAsync(service)).Count);

            // Deleting a stored user keeps the other users of the service.
            await SecureStorageAccountStore.DeleteAsync(new Account("u2"), service);
            Assert.Equal(new[] { "u1:new" }, (await SecureStorageAccountStore.FindAccountsForServiceAsync(service)).Select(a => a.Username + ":" + a.Properties["token"]));
        }
    }
}
