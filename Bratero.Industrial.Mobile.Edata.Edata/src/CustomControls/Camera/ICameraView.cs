/*
 * Lets callers read and change a camera view's flash through one FlashMode property.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    public interface ICameraView
    {
        FlashMode FlashMode { get; set; }
    }
}
