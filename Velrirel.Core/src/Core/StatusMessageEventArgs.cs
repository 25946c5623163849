/*
 * Event data carrying a single status message string, set once at construction.
 */
using System;

namespace Velrirel.Core
{
    public class StatusMessageEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public StatusMessageEventArgs(string message)
        {
            Message = message;
        }
    }
}
