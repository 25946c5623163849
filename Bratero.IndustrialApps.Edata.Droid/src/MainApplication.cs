/*
 * Application class that keeps the CurrentActivity plugin pointing at the active activity. It
 * registers itself for lifecycle callbacks in OnCreate and unregisters in OnTerminate. The
 * Created, Started and Resumed callbacks store the activity, and the others are empty.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Plugin.CurrentActivity;

namespace Bratero.IndustrialApps.Edata.Droid
{
    [global::Android.App.ApplicationAttribute()]
    public class MainApplication : global::Android.App.Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Xamarin.Android uses this handle constructor to build the managed object for the
        /// Java-created application instance.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
          : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        /// <summary>
        /// Setting the activity in three callbacks means the plugin holds whichever activity was
        /// most recently created, started or resumed.
        /// </summary>
        public void OnActivityCreated(Android.App.Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Android.App.Activity activity)
        {
        }

        public void OnActivityPaused(Android.App.Activity activity)
        {
        }

        public void OnActivityResumed(Android.App.Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Android.App.Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Android.App.Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Android.App.Activity activity)
        {
        }
    }
}
