using System;

namespace Bratero.IndustrialPlatform.Library.Base.Edata
{
    /// <summary>
    /// RapidBio Blob Image Type Enumeration
    /// </summary>
    [Flags]
    public enum RapidBioBlobImageType
    {
        /// <summary>
        /// No Images.
        /// </summary>
        NoImages = 0,

        /// <summary>
        /// Accepted Image 4
        /// </summary>
        AcceptedImage4 = 1,

        /// <summary>
        /// Debug Image 1
        /// </summary>
        DebugImage1 = 2,

        /// <summary>
        /// Debug Image 2
        /// </summary>
        DebugImage2 = 4,

        /// <summary>
        /// Debug Image 3
        /// </summary>
        DebugImage3 = 8,

        /// <summary>
        /// Debug Image 4
        /// </summary>
        DebugImage4 = 16,

        /// <summary>
        /// All Images
        /// </summary>
        AllImages = 31,

        /// <summary>
        /// Accepted Image 4 with Debug Images 3 and 4
        /// </summary>
        DebugImage3And4 = 25
    }
}
