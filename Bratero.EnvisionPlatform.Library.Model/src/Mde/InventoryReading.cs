namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;
    using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;

    /// <summary>
    /// The Inventory Reading is amodel class which consists of Tank Id, Reading date, Reading value, 
    /// Actual reading value, Base Unit, Actual Unit Type and Unit of Measurement
    /// </summary>
    public class InventoryReading : InventoryReadingEntity
    {
        #region Properties
        /// <summary>
        /// Gets or sets the Unit of Measurement
        /// </summary>
        public new UnitOfMeasure UnitOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets the user who entered silo reading
        /// </summary>
        public User User { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public InventoryReading() 
        {
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="tankId">The Tank Id</param>
        /// <param name="ReadingDate">The Reading Date</param>
        /// <param name="ReadingValue">The Reading Value</param>
        /// <param name="BaseUnit">The Base Unit</param>
        public InventoryReading(int tankId, System.DateTime ReadingDate, double ReadingValue, string BaseUnit) : base(ReadingDate, ReadingValue, BaseUnit, tankId)
        {
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="ReadingDate">The Reading Date</param>
        /// <param name="ReadingValue">The Reading Value</param>
        /// <param name="BaseUnit">The Base Unit</param>
        public InventoryReading(System.DateTime ReadingDate, double ReadingValue, string BaseUnit) : base(ReadingDate, ReadingValue)
        {
            this.BaseUnit = BaseUnit;
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="parameterId">The Tank Id</param>
        /// <param name="readingValue">The Reading Value</param>
        /// <param name="readingDate">The Reading Date</param>
        public InventoryReading(long parameterId, double readingValue, System.DateTime readingDate): base(parameterId, readingValue, readingDate)
        {
        }
        #endregion
    }
}
