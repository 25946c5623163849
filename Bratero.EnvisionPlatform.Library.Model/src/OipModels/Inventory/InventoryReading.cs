using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Model for Reading type of inventory
    /// </summary>
    public class InventoryReading
    {
        /// <summary>
        /// Parameterless constructor so serializers and object initializers can build an empty
        /// reading; numeric and date fields keep their defaults.
        /// </summary>
        public InventoryReading()
        {

        }

        /// <summary>
        /// Takes an int parameter id, which widens to the long ParameterId property.
        /// </summary>
        public InventoryReading(int parameterId, double readingValue, DateTime readingDate)
        {
            ReadingValue = readingValue;
            ParameterId = parameterId;
            ReadingDate = readingDate;
        }

        /// <summary>
        /// Same as the three-argument int overload but also sets LastModifiedOn; with the other
        /// overloads it stays DateTime.MinValue.
        /// </summary>
        public InventoryReading(int parameterId, double readingValue, DateTime readingDate, DateTime lastModifiedOn)
        {
            ReadingValue = readingValue;
            ParameterId = parameterId;
            ReadingDate = readingDate;
            LastModifiedOn = lastModifiedOn;
        }

        /// <summary>
        /// the inventory reading constructor
        /// </summary>
        /// <param name="parameterId">the unique id of the parameter being saved</param>
        /// <param name="readingValue">the value of the reading</param>
        /// <param name="readingDate">date of the reading</param>
        public InventoryReading(long parameterId, double readingValue, DateTime readingDate)
        {
            // Long overload for parameter ids beyond the int range; otherwise identical to the int
            // version.
            ReadingValue = readingValue;
            ParameterId = parameterId;
            ReadingDate = readingDate;
        }

        /// <summary>
        /// the inventory reading constructor
        /// </summary>
        /// <param name="parameterId">the unique id of the parameter being saved</param>
        /// <param name="readingValue">the value of the reading</param>
        /// <param name="readingDate">date of the reading</param>
        /// <param name="lastModifiedOn">the date when last modification happened</param>
        public InventoryReading(long parameterId, double readingValue, DateTime readingDate, DateTime lastModifiedOn)
        {
            // Long-id version that also records LastModifiedOn.
            ReadingValue = readingValue;
            ParameterId = parameterId;
            ReadingDate = readingDate;
            LastModifiedOn = lastModifiedOn;
        }

        /// <summary>
        /// the inventory reading constructor
        /// </summary>
        /// <param name="parameterId">the unique id of the parameter being saved</param>
        /// <param name="readingValue">the value of the reading</param>
        /// <param name="readingDate">date of the reading</param>
        public InventoryReading(int parameterId, Int32 readingValue, DateTime readingDate)
            : this(parameterId, (double)readingValue, readingDate)
        { }

        /// <summary>
        /// the inventory reading constructor
        /// </summary>
        /// <param name="parameterId">the unique id of the parameter being saved</param>
        /// <param name="readingDate">date of the reading</param>
        /// <param name="readingValue">the value of the reading</param>
        public InventoryReading(int parameterId, DateTime readingDate, double readingValue, DateTime lastModifiedOn)
            : this(parameterId, readingValue, readingDate, lastModifiedOn) { }

        /// <summary>
        /// the inventory reading constructor
        /// </summary>
        /// <param name="parameterId">the unique id of the parameter being saved</param>
        /// <param name="readingValue">the value of the reading</param>
        /// <param name="readingDate">date of the reading</param>
        public InventoryReading(int parameterId, decimal readingValue, DateTime readingDate)
            : this(parameterId, Convert.ToDouble(readingValue), readingDate) { }

        /// <summary>
        /// the inventory reading constructor
        /// </summary>
        /// <param name="parameterId">the unique id of the parameter being saved</param>
        /// <param name="readingValue">the value of the reading</param>
        /// <param name="readingDate">date of the reading</param>
        public InventoryReading(long parameterId, decimal readingValue, DateTime readingDate)
            : this(parameterId, Convert.ToDouble(readingValue), readingDate) { }

        /// <summary>
        /// Summary readings constructor
        /// </summary>
        /// <param name="lastDataDate">Reading date</param>
        /// <param name="lastDataValue">Reading value</param>
        /// <param name="subUnit">Reading Unit</param>
        public InventoryReading(DateTime lastDataDate, double lastDataValue, string subUnit)
        {
            // Summary constructor: ParameterId stays 0 and only the date, value and sub unit are
            // set.
            ReadingDate = lastDataDate;
            ReadingValue = lastDataValue;
            SubUnit = subUnit;

            // Matching is exact and case sensitive ("Unit" is capitalised, the rest lower case);
            // any other sub unit, including null, leaves SubUnitDisplayName null.
            switch (SubUnit)
            {
                case "gallon": SubUnitDisplayName = "gal"; break;
                case "liter": SubUnitDisplayName = "ltr"; break;
                case "kilogram": SubUnitDisplayName = "kg"; break;
                case "pound": SubUnitDisplayName = "lbm"; break;
                case "ton": SubUnitDisplayName = "ton"; break;
                case "Unit": SubUnitDisplayName = "unit"; break;
            }
        }



        /// <summary>
        /// Gets or sets the ParameterId property
        /// </summary>
        public long ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the ReadingType property
        /// </summary>
        public ReadingType ReadyingTypeId { get; set; }

        /// <summary>
        /// Gets or sets the ReadingValue property
        /// </summary>
        public double ReadingValue { get; set; }

        /// <summary>
        /// Gets or sets the ReadingDate property
        /// </summary>
        public DateTime ReadingDate { get; set; }

        /// <summary>
        /// Gets or sets the LastModifiedOn property
        /// </summary>
        public DateTime LastModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the BaseUnit property
        /// </summary>
        public string BaseUnit { get; set; }

        /// <summary>
        /// Gets or sets the SubUnit property
        /// </summary>
        public string SubUnit { get; set; }

        /// <summary>
        /// Filled only by the summary constructor's switch; every other constructor leaves it null.
        /// </summary>
        public string SubUnitDisplayName { get; set; }
    }
}
