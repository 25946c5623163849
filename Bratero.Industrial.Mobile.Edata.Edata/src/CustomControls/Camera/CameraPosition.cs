using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    // Enum to restrict the camera position selection to either back or front camera
    public enum CameraPosition
    {
        Back,
        Front,
        /// <summary>
        /// The spelling Unknow is part of the enum name, so any code that parses it as text must
        /// match it exactly.
        /// </summary>
        Unknow
    }
}
