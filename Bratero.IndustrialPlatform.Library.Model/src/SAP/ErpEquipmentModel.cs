/*
 * Carries one ERP equipment record with a tank serial number, product, package, customer, and
 * context-point type data. Three constructors fill growing subsets of the fields, and anything a
 * constructor skips keeps its default. TankTypeIdList, the three dates and EquipmentCategory are
 * set by no constructor, so callers assign them through the property setters.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.SAP
{
    public class ErpEquipmentModel
    {
        public string EquipmentId { get; set; }
        public string TankSerialNumber { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string ProductName { get; set; }
        public string Description { get; set; }
        public string PackageCode { get; set; }
        public string SourceSystem { get; set; }
        public string SAPDescription { get; set; }
        public string ContainerDescription { get; set; }
        public string Size { get; set; }
        public string MaterialCode { get; set; }
        public Int64 ContextPointTypeId { get; set; }
        public Int64 ContextPointSubTypeId { get; set; }
        public Int64 ProductDbId { get; set; }
        /// <summary>
        /// Declared as decimal, so density keeps its decimal digits exactly instead of being
        /// rounded to a binary floating-point value.
        /// </summary>
        public decimal ProductDensity { get; set; }

        public List<TankTypeModel> TankTypeIdList { get; set; }

        public DateTime? CreatedOn { get; set; }
        public DateTime? ChangedOn { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public string EquipmentCategory { get; set; }
        /// <summary>
        /// Nullable, and set only by the last constructor; it reads as null on objects built any
        /// other way.
        /// </summary>
        public Int64? ContextPointId { get; set; }

        /// <summary>
        /// Leaves every property at its default: strings, the dates, ContextPointId and
        /// TankTypeIdList are null, and the numbers are zero.
        /// </summary>
        public ErpEquipmentModel() { }

        /// <summary>
        /// Sets eight properties. SoldTo, ShipTo, the SAP, container, size and material fields and
        /// both type ids remain at their defaults.
        /// </summary>
        public ErpEquipmentModel(string equipmentId, string tankSerialNumber, string productName, string description, string packageCode, string sourceSystem, Int64 productDbId, decimal productDensity)
        {
            this.EquipmentId = equipmentId;
            this.TankSerialNumber = tankSerialNumber;
            this.ProductName = productName;
            this.Description = description;
            this.PackageCode = packageCode;
            this.SourceSystem = sourceSystem;
            this.ProductDbId = productDbId;
            this.ProductDensity = productDensity;
        }

        /// <summary>
        /// Adds the customer fields, SAP description, container description, size, material code
        /// and both context-point type ids to the short form. ContextPointId still stays null.
        /// </summary>
        public ErpEquipmentModel(string equipmentId, string tankSerialNumber, string soldTo, string shipTo, string productName, string description, string packageCode, string sourceSystem, string sAPDescription, string containerDescription, string size, string materialCode, Int64 contextPointTypeId, Int64 contextPointSubTypeId, Int64 productDbId, decimal productDensity)
        {
            this.EquipmentId = equipmentId;
            this.TankSerialNumber = tankSerialNumber;
            this.SoldTo = soldTo;
            this.ShipTo = shipTo;
            this.ProductName = productName;
            this.Description = description;
            this.PackageCode = packageCode;
            this.SourceSystem = sourceSystem;
            this.SAPDescription = sAPDescription;
            this.ContainerDescription = containerDescription;
            this.Size = size;
            this.MaterialCode = materialCode;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ProductDbId = productDbId;
            this.ProductDensity = productDensity;
        }

        /// <summary>
        /// Identical to the sixteen-argument form plus contextPointId, which this constructor alone
        /// sets. The long argument becomes a non-null value in the nullable property.
        /// </summary>
        public ErpEquipmentModel(string equipmentId, string tankSerialNumber, string soldTo, string shipTo, string productName, string description, string packageCode, string sourceSystem, string sAPDescription, string containerDescription, string size, string materialCode, Int64 contextPointTypeId, Int64 contextPointSubTypeId, Int64 productDbId, decimal productDensity, Int64 contextPointId)
        {
            this.EquipmentId = equipmentId;
            this.TankSerialNumber = tankSerialNumber;
            this.SoldTo = soldTo;
            this.ShipTo = shipTo;
            this.ProductName = productName;
            this.Description = description;
            this.PackageCode = packageCode;
            this.SourceSystem = sourceSystem;
            this.SAPDescription = sAPDescription;
            this.ContainerDescription = containerDescription;
            this.Size = size;
            this.MaterialCode = materialCode;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ProductDbId = productDbId;
            this.ProductDensity = productDensity;
            this.ContextPointId = contextPointId;
        }
    }
}
