/*
 * Holds the current user id and page name; only subclasses can construct it.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Bratero.EnvisionApps.Library.AppCore
{
    public class AppPreferences
    {

        public long CurrentUserId { get; set; }

        protected AppPreferences()
        {

        }

        public string CurrentPage { get; set; }
    }
}
