using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// All method for adding Crittercism Hooks.
    /// </summary>
    public interface IEventTracker
    {
        /// <summary>
        /// Method to Send Event
        /// </summary>
        /// <param name="eventId"></param>
        void SendEvent(string eventId);
        /// <summary>
        /// Method to Send Event with additional Parameter 
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="paramName"></param>
        /// <param name="value"></param>
        void SendEvent(string eventId, string paramName, string value);
        /// <summary>
        /// Method to Send Event with additional Parameters
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="parameters"></param>
        void SendEvent(string eventId, IDictionary<string, string> parameters);
    }
}
