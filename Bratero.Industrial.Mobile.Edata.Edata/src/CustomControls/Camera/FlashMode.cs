/*
 * Three explicit flash settings, with Auto as zero and so the default value.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    public enum FlashMode
    {
        Auto = 0,
        Enabled = 1,
        Disabled = 2,
    }
}
