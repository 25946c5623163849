/*
 * Keeps a list of Xamarin.Auth accounts for each service id as one JSON array in SecureStorage,
 * stored under that id. SaveAsync and DeleteAsync both read the current list through
 * FindAccountsForServiceAsync, change it by Username, and write the whole list back.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Auth;
using Xamarin.Essentials;

namespace Bratero.EnvisionApps.Library.AppCore.Helpers
{
    public class SecureStorageAccountStore
    {
        public static async Task SaveAsync(Account account, string serviceId)
        {
            var existingAccounts = await FindAccountsForServiceAsync(serviceId);
            // Drops any stored account with the same Username, so saving updates an entry rather
            // than adding a duplicate.
            existingAccounts.RemoveAll(a => a.Username == account.Username);
            existingAccounts.Add(account);

            var json = JsonConvert.SerializeObject(existingAccounts);
            var storeValue = await SecureStorage.GetAsync(serviceId);

            // An existing value is removed before the new JSON is written; both branches end with
            // the same SetAsync.
            if (storeValue != null)
            {
                SecureStorage.Remove(serviceId);
                await SecureStorage.SetAsync(serviceId, json);
            }
            else
            {
                await SecureStorage.SetAsync(serviceId, json);
            }
        }

        public static async Task<List<Account>> FindAccountsForServiceAsync(string serviceId)
        {
            List<Account> list;
            var jsonString = await SecureStorage.GetAsync(serviceId);

            // A missing key or unreadable JSON makes deserialization throw, and the catch then
            // returns an empty list.
            try
            {
                 list = JsonConvert.DeserializeObject<List<Account>>(jsonString);
            }
              catch (System.Exception)
            {
                list = new List<Account>();
            }

            return list;
        }

        public static async Task DeleteAsync(Account account, string serviceId)
        {
            var existingAccounts = await FindAccountsForServiceAsync(serviceId);
            // Only this account is dropped; any remaining accounts are stored again under serviceId.
            if (existingAccounts.RemoveAll(a => a.Username == account.Username) > 0)
            {
                SecureStorage.Remove(serviceId);
                // If the removed account was the last one, the key stays deleted instead of
                // holding an empty array.
                if (existingAccounts.Count > 0)
                {
                    await SecureStorage.SetAsync(serviceId, JsonConvert.SerializeObject(existingAccounts));
                }
            }
        }
    }
}
