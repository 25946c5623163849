/*
 * Frame subclass adding StartColor and EndColor as plain, non-bindable properties.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.CustomRenderer
{
    public class FrameGradience : Frame
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }
}
