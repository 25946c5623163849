/*
 * Keeps a JSON list of Xamarin.Auth accounts under one Xamarin.Essentials SecureStorage key per
 * service id. Every operation reads the whole list with FindAccountsForServiceAsync, changes it in
 * memory and writes it back. Entries are matched by Username, and Save leaves one entry per
 * Username.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Auth;
using Xamarin.Essentials;

namespace Bratero.IndustrialApps.Library.AppCore.Helpers
{
    public class SecureStorageAccountStore
    {
        public static async Task SaveAsync(Account account, string serviceId)
        {
            var accounts = await FindAccountsForServiceAsync(serviceId);

            // Any earlier entry for the same Username is replaced, and the saved account moves to
            // the end of the list.
            accounts.RemoveAll(a => a.Username == account.Username);
            accounts.Add(account);

            var json = JsonConvert.SerializeObject(accounts);
            if (await SecureStorage.GetAsync(serviceId) != null)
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
            List<Account> accounts;
            // A missing key yields null JSON, which fails to deserialize and, like unparseable
            // text, produces an empty list.
            var json = await SecureStorage.GetAsync(serviceId);
            try
            {
                accounts = JsonConvert.DeserializeObject<List<Account>>(json);

            }
            catch (Exception)
            {
                accounts = new List<Account>();
            }

            return accounts;
        }

        public static async Task DeleteAsync(Account account, string serviceId)
        {
            // Storage changes only when at least one entry matches the Username.
            var existingAccounts = await FindAccountsForServiceAsync(serviceId);
            // Only this account is dropped; any remaining accounts are stored again under serviceId.
            if (existingAccounts.RemoveAll(a => a.Username == account.Username) > 0)
            {
                SecureStorage.Remove(serviceId);
                // An emptied list is not written back, so the key stays removed and later lookups
                // return an empty list.
                if (existingAccounts.Count > 0)
                {
                    await SecureStorage.SetAsync(serviceId, JsonConvert.SerializeObject(existingAccounts));
                }
            }
        }
    }
}
