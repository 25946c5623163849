using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    ///  class to model Parameter Lite Reading
    /// </summary>
    public class ParameterReadingLite:ParameterReadingLiteEntity
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ParameterReadingLite()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="readingValue">Reading value </param>
        /// <param name="readingValueText">Reading value text</param>
        /// <param name="isEnabled">Is Reading enabled</param>
        /// <param name="sampleCollectionDate">Sample collection date</param>
        public ParameterReadingLite(decimal? readingValue, string readingValueText, bool isEnabled, DateTime sampleCollectionDate) : base(readingValue, readingValueText, isEnabled, sampleCollectionDate)
        {
        }
    }
}
