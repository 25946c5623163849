using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    // Enum to restrict which formats the pictures can only be taken as
    public enum ImageFormat
    {
        /// <summary>
        /// JPEG is the first member and therefore the default value of this enum.
        /// </summary>
        JPEG,
        PNG,
    };
}
