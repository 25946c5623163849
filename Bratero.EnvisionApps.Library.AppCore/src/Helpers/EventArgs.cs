using System;

namespace Bratero.EnvisionApps.Library.AppCore.Helpers
{
    /// <summary>
    /// Event data carrying one value (raised through EventExtensions.Invoke, e.g.
    /// CustomRadioButton.CheckedChanged).
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
