namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System.Collections.Generic;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// The Inventory is amodel class which consists of Tank Id, Tank Max Height, Tank Name, Facility Id, 
    /// System Id, list of inventory readings and the base unit of the inventory
    /// </summary>
    public class Inventory : InventoryEntity
    {
        #region Properties
        /// <summary>
        /// Gets or sets the list of inventory readings
        /// </summary>
        public List<InventoryReading> InventoryReadings { get; set; }

        /// <summary>
        /// Gets or sets the Unit of Measurement
        /// </summary>
        public UnitOfMeasure UnitOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets the Calibrated value
        /// </summary>        
        public double CalibratedValue { get; set; }

        /// <summary>
        /// Gets or sets the SensitizerCpId
        /// </summary>
        public long? AssetCpID { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// To initialize constructor of Inventory
        /// </summary>
        public Inventory()
        {
            // Starts with an empty list so readings can be added straight away without a null
            // check after the default constructor.
            this.InventoryReadings = new List<InventoryReading>();
        }

        /// <summary>
        /// To initialize constructor of Inventory
        /// </summary>
        /// <param name="tankId">Tank Id</param>
        /// <param name="tankMax">Tank Max</param>
        /// <param name="tankName">Tank Name</param>
        /// <param name="facilityId">Facility Id</param>
        /// <param name="SystemId">System Id</param>
        /// <param name="baseUnit">Base Unit</param>
        /// <param name="assetCpID">Sensitizer CP Id </param>
        public Inventory(int tankId, double? tankMax, string tankName, int facilityId, int SystemId, string baseUnit, long? assetCpID) : base(tankId, tankMax, tankName, facilityId, SystemId, baseUnit)
        {
            // The base constructor sets the tank fields; this one only adds the empty readings
            // list and the asset CP id, while UnitOfMeasure stays null and CalibratedValue stays
            // zero until set.
            this.InventoryReadings = new List<InventoryReading>();
            this.AssetCpID = assetCpID;
        }
        #endregion
    }
}
