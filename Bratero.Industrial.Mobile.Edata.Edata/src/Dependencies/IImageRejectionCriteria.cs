/*
 * Tests raw image bytes for being too bright, so a capture can be rejected.
 */
using Microsoft.Maui.Graphics.Skia;

namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public interface IImageRejectionCriteria
    {
        bool IsImageTooBright(byte[] imgBytes);
    }
}
