using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding the light part of a parameter reading: the value, its text, whether it
    /// is enabled and when the sample was collected.
    /// </summary>
    public class ParameterReadingLiteEntity
    {
        /// <summary>
        /// Gets or sets the reading value.
        /// </summary>
        public decimal? ReadingValue { get; set; }

        /// <summary>
        /// Gets or sets the reading value text.
        /// </summary>
        public string ReadingValueText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the reading is enabled.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the sample collection date.
        /// </summary>
        public DateTime SampleCollectionDate { get; set; }

        /// <summary>
        /// Gets or sets the code identifier; null when the reading has no code.
        /// </summary>
        public int? CodeId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingLiteEntity"/> class.
        /// </summary>
        public ParameterReadingLiteEntity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingLiteEntity"/> class.
        /// </summary>
        /// <param name="readingValue">The reading value.</param>
        /// <param name="readingValueText">The reading value text.</param>
        /// <param name="isEnabled">if set to <c>true</c> the reading is enabled.</param>
        /// <param name="sampleCollectionDate">The sample collection date.</param>
        public ParameterReadingLiteEntity(decimal? readingValue, string readingValueText, bool isEnabled, DateTime sampleCollectionDate)
        {
            ReadingValue = readingValue;
            ReadingValueText = readingValueText;
            IsEnabled = isEnabled;
            SampleCollectionDate = sampleCollectionDate;
        }
    }
}
