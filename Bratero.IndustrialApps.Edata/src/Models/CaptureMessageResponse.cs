/*
 * Plain data holder for the outcome of an image capture: a status flag, an optional reading with
 * its unit, several image strings, size and point data, an optional ratio, and one image held as
 * raw bytes.
 */
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class CaptureMessageResponse
    {
        public bool ImageCaptureStatus { get; set; }

        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Nullable, so a capture can report no reading at all rather than a zero reading.
        /// </summary>
        public double? ImageReadingValue { get; set; }

        public long MeasurementInstanceId { get; set; }

        public string Image1 { get; set; }

        public string Image2 { get; set; }

        public string Image3 { get; set; }

        public string Image4 { get; set; }

        public string UniqueImageName { get; set; }

        public bool IsImageManuallyCropped { get; set; }
        public string ImageForManualCrop { get; set; }
        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
        public int[] Points { get; set; }
        /// <summary>
        /// Keeps image data as a byte array next to the string properties above.
        /// </summary>
        public byte[] Image4Bytes { get; set; }
        public double? AABRatio { get; set; }
    }
}
