using Android.App;
using Android.Content;
using Android.OS;

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    [Service(Exported = false, Name = "com.bratero.envisionapps.manualdataentry.droid.autosync.AuthenticatorService")]
    [IntentFilter(new[] { "android.accounts.AccountAuthenticator" })]
    [MetaData("android.accounts.AccountAuthenticator", Resource = "@xml/authenticator")]
    public class AuthenticatorService : Service
    {
		// Created in OnCreate, so OnBind relies on OnCreate having run first.
		private Authenticator mAuthenticator;

		/// <summary>Called when the service is first created.</summary>
		public override void OnCreate()
		{
			base.OnCreate();
			this.mAuthenticator = new Authenticator(this);
		}

		/// <summary>Service will handle requests to bind to it.</summary>
		/// <param name="intent">Client intent.</param>
		/// <returns>Instance of authenticator service.</returns>
		public override IBinder OnBind(Intent intent)
		{
			// The framework binds through this binder to reach the authenticator.
			return this.mAuthenticator.IBinder;
		}
    }
}
