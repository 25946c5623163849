using Bratero.EnvisionPlatform.Library.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using InventoryType = Bratero.EnvisionPlatform.Library.Model.OipModels.InventoryType;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Defines the <see cref="TankConfigDetails" />.
    /// </summary>
    public class TankConfigDetails
    {
        #region Public Properties


        /// <summary>
        /// Gets or sets the TankGeometry.
        /// </summary>
        public string TankGeometry { get; set; }

        /// <summary>
        /// Gets or sets the TankMaxLevel.
        /// </summary>
        public double? TankMaxLevel { get; set; }

        /// <summary>
        /// Gets or sets the TankHeight.
        /// </summary>
        public double? TankHeight { get; set; }

        /// <summary>
        /// Gets or sets the TankWidth.
        /// </summary>
        public double? TankWidth { get; set; }

        /// <summary>
        /// Gets or sets the TankDepth.
        /// </summary>
        public double? TankDepth { get; set; }

        /// <summary>
        /// Gets or sets the TankArea.
        /// </summary>
        public double? TankArea { get; set; }

        /// <summary>
        /// Gets or sets the RatedCapacity.
        /// </summary>
        public double? RatedCapacity { get; set; }

        /// <summary>
        /// Gets or sets the DimensionsUOM.
        /// </summary>
        public string DimensionsUOM { get; set; }

        /// <summary>
        /// Gets or sets the VolumeUoM.
        /// </summary>
        public string VolumeUoM { get; set; }

        /// <summary>
        /// Gets or sets the InventoryType.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public InventoryType InventoryType { get; set; }

        /// <summary>
        /// Gets or sets the TankType.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Base.Mde.TankType TankType { get; set; }

        /// <summary>
        /// Gets or sets the TankId.
        /// </summary>
        public string TankId { get; set; }


        /// <summary>
        /// Gets or sets the AssetCpID.
        /// </summary>
        public string AssetCpID { get; set; }


        /// <summary>
        /// Gets or sets the TankName.
        /// </summary>
        public string TankName { get; set; }

        /// <summary>
        /// Gets or sets the TankSerialNumber.
        /// </summary>
        public string TankSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the ProductName.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets the ProductTLMId.
        /// </summary>
        public int ProductTLMId { get; set; }

        /// <summary>
        /// Gets or sets the ProductDbId.
        /// </summary>
        public int ProductDbId { get; set; }

        /// <summary>
        /// Gets or sets the ProductDensity.
        /// </summary>
        public double? ProductDensity { get; set; }

        /// <summary>
        /// Gets or sets the PackageDetails.
        /// </summary>
        public string PackageDetails { get; set; }

        /// <summary>
        /// Gets or sets the TankModel.
        /// </summary>
        public string TankModel { get; set; }

        /// <summary>
        /// Gets or sets the TankStatus.
        /// </summary>
        public string TankStatus { get; set; }

        /// <summary>
        /// Gets or sets the TankMin.
        /// </summary>
        public double? TankMin { get; set; }

        /// <summary>
        /// Gets or sets the TankMaterial.
        /// </summary>
        public string TankMaterial { get; set; }

        /// <summary>
        /// Gets or sets the TankMeaMin.
        /// </summary>
        public double? TankMeaMin { get; set; }

        /// <summary>
        /// Gets or sets the TankMeaMax.
        /// </summary>
        public double? TankMeaMax { get; set; }

        /// <summary>
        /// Gets or sets the TankMeaZero.
        /// </summary>
        public double? TankMeaZero { get; set; }

        /// <summary>
        /// Gets or sets the TankDistUoM.
        /// </summary>
        public string TankDistUoM { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the CouplingDistance.
        /// </summary>
        public double? CouplingDistance { get; set; }

        /// <summary>
        /// Gets or sets the TankOrder.
        /// </summary>
        public double? TankOrder { get; set; }

        /// <summary>
        /// Gets or sets the TankSafety.
        /// </summary>
        public double? TankSafety { get; set; }

        /// <summary>
        /// Gets or sets the DataSourceDeviceId.
        /// </summary>
        public string DataSourceDeviceId { get; set; }

        /// <summary>
        /// Gets or sets the DataSourceName.
        /// </summary>
        public string DataSourceName { get; set; }

        /// <summary>
        /// Gets or sets the ParameterInput.
        /// </summary>
        public string ParameterInput { get; set; }

        /// <summary>
        /// Gets or sets the ProbeMeaMin.
        /// </summary>
        public double? ProbeMeaMin { get; set; }

        /// <summary>
        /// Gets or sets the ProbeMeaMax.
        /// </summary>
        public double? ProbeMeaMax { get; set; }

        /// <summary>
        /// Gets or sets the ProbeMeaZero.
        /// </summary>
        public double? ProbeMeaZero { get; set; }

        /// <summary>
        /// Gets or sets the ProbeType.
        /// </summary>
        public string ProbeType { get; set; }

        /// <summary>
        /// Gets or sets the ProbeId.
        /// </summary>
        public int ProbeId { get; set; }

        /// <summary>
        /// Gets or sets the ProbeDistMin.
        /// </summary>
        public double? ProbeDistMin { get; set; }

        /// <summary>
        /// Gets or sets the ProbeDistMax.
        /// </summary>
        public double? ProbeDistMax { get; set; }

        /// <summary>
        /// Gets or sets the BlockingDistance.
        /// </summary>
        public double? BlockingDistance { get; set; }

        /// <summary>
        /// Gets or sets the ProbeDistUoM.
        /// </summary>
        public string ProbeDistUoM { get; set; }


        /// <summary>
        /// Gets or sets the SourceUOM.
        /// </summary>
        public string SourceUOM { get; set; }


        /// <summary>
        /// Gets or sets the SoldTo.
        /// </summary>
        public string SoldTo { get; set; }

        /// <summary>
        /// Gets or sets the ShipTo.
        /// </summary>
        public string ShipTo { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TankConfigDetails"/> class.
        /// </summary>
        public TankConfigDetails(int tankID, string tankSerial, string tankName, double? tankMax, double? ratedCapacity, string tankVolumeUOM,
            string soldTo, string shipTo, string productName, int productDBID, int productTLMID, double? productDensity, string tankModel, double? tankArea,
            double? tankHeight, double? tankWidth, double? tankDepth, string dimensionsUOM, double? couplingDistance, string tankDistUOM, string tankGeometry,
            string probeType, double? tankMeaZero, double? tankMeaMin, double? tankMeaMax, double? probeMeaZero, double? probeMeaMin, double? probeMeaMax, double? probeDistMin,
            double? probeDistMax, double? blockingDistance, string probeDistUOM, double? tankMin, string tankMaterial,
            string dataSourceDeviceID, string tankStatus, string parameterInput, string dataSourceName, string sourceUOM,
             string inventoryType, double? tankOrder, double? tankSafety, string packageDetails = null, string tankTypes = null, int?  assetCpID = null)
        {

            // The numeric id is stored as text, so 42 becomes "42".
            TankId = tankID.ToString();
            TankSerialNumber = tankSerial;
            TankName = tankName;
            TankMaxLevel = tankMax;
            RatedCapacity = ratedCapacity;
            VolumeUoM = tankVolumeUOM;

            SoldTo = soldTo;
            ShipTo = shipTo;
            ProductName = productName;
            ProductDbId = productDBID;
            ProductTLMId = productTLMID;
            ProductDensity = productDensity;
            TankModel = tankModel;
            TankArea = tankArea;
            TankHeight = tankHeight;
            TankWidth = tankWidth;
            TankDepth = tankDepth;
            DimensionsUOM = dimensionsUOM;
            CouplingDistance = couplingDistance;
            TankDistUoM = tankDistUOM;
            TankGeometry = tankGeometry;
            ProbeType = probeType;
            TankMeaZero = tankMeaZero;
            TankMeaMin = tankMeaMin;
            TankMeaMax = tankMeaMax;
            ProbeMeaZero = probeMeaZero;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeDistMin = probeDistMin;
            ProbeDistMax = probeDistMax;
            BlockingDistance = blockingDistance;
            ProbeDistUoM = probeDistUOM;
            TankMin = tankMin;
            TankMaterial = tankMaterial;
            DataSourceDeviceId = dataSourceDeviceID;
            TankStatus = tankStatus;
            ParameterInput = parameterInput;
            DataSourceName = dataSourceName;
            SourceUOM = sourceUOM;
            // Enum.Parse is case-sensitive and throws on null, empty or unknown names, so
            // inventoryType must match an InventoryType member exactly; numeric strings are also
            // accepted.
            InventoryType =  (InventoryType)Enum.Parse(typeof(InventoryType), inventoryType);
            TankOrder = tankOrder;
            TankSafety = tankSafety;
            PackageDetails = packageDetails;
            // Matched against DescriptionAttribute text rather than member names; a null or
            // unmatched tankTypes yields default(TankType).
            TankType = GetEnumValueFromDescription<Base.Mde.TankType>(tankTypes);
            // A null assetCpID gives an empty string, not null, because ToString on an empty
            // nullable returns "".
            AssetCpID = assetCpID.ToString();
        }

        /// <summary>
        /// Returns the enum member whose DescriptionAttribute text equals description exactly
        /// (ordinal, case-sensitive), or default(T) when none matches.
        /// </summary>
        public static T GetEnumValueFromDescription<T>(string description)
        {
            var type = typeof(T);

            // T cannot be constrained to Enum on this target, so non-enum types are rejected at
            // run time.
            if (!type.IsEnum) {
                throw new ArgumentException();
            }

            // Pairs each public field with its Description attributes; the instance field value__
            // has none and drops out. SingleOrDefault throws if two members share the same
            // description.
            FieldInfo field = type.GetFields()
                .SelectMany(f => f.GetCustomAttributes(
                    typeof(DescriptionAttribute), false), (
                        f, a) => new { Field = f, Att = a })
                .Where(a => ((DescriptionAttribute)a.Att)
                    .Description == description).SingleOrDefault()?.Field;

            if (field != null)
            {
                // GetRawConstantValue returns the underlying integer boxed, and unboxing to T
                // works because an enum unboxes from its underlying type.
                return (T)field.GetRawConstantValue();
            }

            // With no match this is the zero value of T, which may not be a declared member.
            return default(T);
        }
        #endregion
    }
}
