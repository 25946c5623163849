using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// ReadingsModels
    /// </summary>
    public class InventoryReadingModel
    {
        /// <summary>
        /// Holds the value as text formatted to four decimals; once it is set, it takes priority
        /// over mReadingValue in the getter.
        /// </summary>
        private string readingLastValue;
        private double mReadingValue;

        /// <summary>
        /// Gets or sets the ParameterId 
        /// </summary>
        public long ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the ReadingType 
        /// </summary>
        public ReadingType ReadyingTypeId { get; set; }

        /// <summary>
        /// Gets or sets the ReadingValue 
        /// </summary>
        public double ReadingValue
        {
            // If no text value exists, the raw field is returned; NaN and values no larger in size
            // than double.Epsilon come back as 0.
            get
            {
                double readValue = 0;
                if (ReadingLastValue == null)
                {
                    if ((Math.Abs(mReadingValue) > double.Epsilon) && !(Double.IsNaN(mReadingValue)))
                    {
                        return mReadingValue;
                    }
                    else
                    {
                        return 0;
                    }
                }

                // A failed parse leaves readValue at 0, so unparsable text reads as 0 rather than
                // throwing.
                double.TryParse(ReadingLastValue, out readValue);
                return readValue;

            }
            set
            {
                // Rounds through "N4" text in the current culture, e.g. 1234.56789 is stored as
                // "1,234.5679" and reads back as 1234.5679.
                double readValue = value;
                mReadingValue = value;
                ReadingLastValue = readValue.ToString("N4");
            }
        }

        /// <summary>
        /// Setting this directly replaces the value that ReadingValue returns.
        /// </summary>
        public string ReadingLastValue
        {
            get { return readingLastValue; }
            set { readingLastValue = value; }
        }

        /// <summary>
        /// Gets or sets the ReadingDate 
        /// </summary>
        public string ReadingDate { get; set; }

        /// <summary>
        /// Gets or sets the TempId 
        /// </summary>
        public int TempId { get; set; }

        /// <summary>
        /// Gets or sets the LastModifiedOn 
        /// </summary>
        public DateTime LastModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn 
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn 
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the BaseUnit 
        /// </summary>
        public string BaseUnit { get; set; }

        /// <summary>
        /// Gets or sets the SubUnit 
        /// </summary>
        public string SubUnit { get; set; }

        /// <summary>
        /// Gets or sets the ReadingUnit 
        /// </summary>
        public string ReadingUnit { get; set; }

        /// <summary>
        /// Not set anywhere in this class; callers must fill it.
        /// </summary>
        public string SubUnitDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the SampleCollectionId 
        /// </summary>
        public int SampleCollectionId { get; set; }
    }
}
