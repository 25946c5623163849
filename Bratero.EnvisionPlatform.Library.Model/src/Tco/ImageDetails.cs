using System;

namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    /// <summary>
    /// An image attached to a project or a feedback: file name, attachment id and the image bytes.
    /// </summary>
    public class ImageDetails
    {
        public string ImageName { get; set; }

        public Guid AttachmentId { get; set; }

        public byte[] Image { get; set; }
    }
}
