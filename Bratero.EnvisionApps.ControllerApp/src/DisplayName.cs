using System;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// The text shown for an enum member (read by <see cref="ExtenstionClass.GetDisplayName"/>).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DisplayName : Attribute
    {
        public DisplayName(string stringValue)
        {
            StringValue = stringValue;
        }

        public string StringValue { get; }
    }
}
