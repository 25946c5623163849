/*
 * Processes one frame of image bytes asynchronously and yields a string.
 */
using System;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public interface IImageCrop
    {
        public Task<string> ProcessFrame(Byte[] imageByte);
    }
}
