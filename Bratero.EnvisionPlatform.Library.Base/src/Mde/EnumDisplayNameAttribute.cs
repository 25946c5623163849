/*
 * Attribute holding a display name string, set through the DisplayName named property when it is
 * applied.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Base.Mde
{
    public class EnumDisplayNameAttribute : Attribute
    {
        private string displayName;

        public string DisplayName
        {
            get => displayName;
            set => displayName = value;
        }
    }
}
