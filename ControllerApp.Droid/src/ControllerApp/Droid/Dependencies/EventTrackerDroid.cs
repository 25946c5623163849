/*
 * Sends analytics events to Firebase Analytics. The overload without parameters and the one with a
 * single name/value pair both forward to the dictionary overload. That overload logs the event
 * with no bundle when the dictionary is null, and otherwise copies every pair into a bundle as
 * strings.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Firebase.Analytics;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Android.OS;

namespace ControllerApp.Droid.Dependencies
{
    public class EventTrackerDroid : IEventTracker
    {
        public void SendEvent(string eventId)
        {
            this.SendEvent(eventId, null);
        }

        public void SendEvent(string eventId, string paramName, string value)
        {
            // A null paramName makes this dictionary initializer throw, because Dictionary keys
            // cannot be null.
            this.SendEvent(eventId, new Dictionary<string, string>()
            {
                {
                    paramName,
                    value
                }
            });
        }

        public void SendEvent(string eventId, IDictionary<string, string> parameters)
        {
            FirebaseAnalytics instance = FirebaseAnalytics.GetInstance(Forms.Context);
            if (parameters == null)
            {
                instance.LogEvent(eventId, null);
            }
            else
            {
                Bundle bundle = new Bundle();
                foreach (KeyValuePair<string, string> parameter in parameters)
                    bundle.PutString(parameter.Key, parameter.Value);
                instance.LogEvent(eventId, bundle);
            }
        }
    }
}
