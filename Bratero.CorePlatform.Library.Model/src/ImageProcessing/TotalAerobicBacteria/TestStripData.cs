using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    /// <summary>
    /// Class-holder of the most required output attributes information regrding the processed image
    /// </summary>
    public static class TestStripData
    {
        /// <summary>
        /// Gets or sets the the total number of pixels in the image
        /// </summary>
        public static int[] Pixels;

        /// <summary>
        /// Gets or sets the Image width
        /// </summary>
        public static int ImageWidth;

        /// <summary>
        /// Gets or sets the Image height
        /// </summary>
        public static int ImageHeigth;

        /// <summary>
        /// MeanPosF1 and MeanPosF2 are plain static fields. This whole class is shared by every
        /// caller in the process, so analyses running at the same time overwrite each other.
        /// </summary>
        public static int MeanPosF1;

        public static int MeanPosF2;

        /// <summary>
        /// Gets or sets a value that indicates whether the image was acceptable for further processing
        /// </summary>
        public static bool IsImageAcceptable;
        
        /// <summary>
        /// Gets or sets the reason for the image not to be accepted
        /// </summary>
        public static string ReasonForImageNotAccepted;

        /// <summary>
        /// These lists start as null and stay null until processing assigns them, so check for null
        /// before use.
        /// </summary>
        public static List<ColorPixel> PixelColor = null;

        public static List<CalculatedXDat> ComputedXData = null;

        public static List<CalculatedYDat> ComputedYData = null;

        public static List<CalculatedError> ComputedYError = null;
    } // End Class TestStripData
}
