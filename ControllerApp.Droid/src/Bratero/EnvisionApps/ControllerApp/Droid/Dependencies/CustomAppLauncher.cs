/*
 * Opens the device's contacts list by starting an Android view intent on the contacts content URI.
 * Whether an activity was found is returned as the result of an already completed task.
 */
using System.Threading.Tasks;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Droid.Dependencies
{
    public class CustomAppLauncher : ICustomAppLauncher
    {
        public Task LaunchPhoneContactsApp()
        {
            bool isSuccess = false;

            try
            {
                var contactsAppIntend = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Provider.ContactsContract.Contacts.ContentUri);
                // StartActivity throws ActivityNotFoundException when no installed app handles the
                // intent; that case is caught and yields false.
                Forms.Context.StartActivity(contactsAppIntend);
                isSuccess = true;
            }
            catch (global::Android.Content.ActivityNotFoundException)
            {
                // No Phone contacts app to launch
                isSuccess = false;
            }

            return Task.FromResult(isSuccess);
        }
    }
}
