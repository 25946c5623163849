/*
 * Defines the data shapes for configuring assets and their inventory. InventoryConfigModel and
 * InventoryModel bundle reference lists of inventory configs and tank master data, and
 * InventoryConfigModel also carries package codes. AssetConfigBase, AssetConfig and its subclasses
 * AssetTreeNode and ContextPointMetadata describe one asset with identifiers, product, geometry,
 * tank, sales account and data-source mappings. DataSourceMappingDetails links a context point to
 * a measurement instance, and Geometry holds tank dimensions. The types hold no logic:
 * constructors only copy arguments into properties, and two enum properties name a JSON converter
 * through Newtonsoft.Json attributes.
 */
using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    /// <summary>
    /// Holds the same reference lists as InventoryModel plus InventoryPackageCodes. The two types
    /// are unrelated by inheritance, so one cannot be passed where the other is expected.
    /// </summary>
    public class InventoryConfigModel
    {
        public List<InventoryPackageCode> InventoryPackageCodes
        {
            get; set;
        }

        public List<InventoryConfig> InventoryConfig
        {
            get; set;
        }

        /// <summary>
        /// Stores each argument list by reference, not as a copy, so later changes the caller makes
        /// to those lists show through, and null arguments stay null. There is no parameterless
        /// constructor, so every list must be given at creation.
        /// </summary>
        public InventoryConfigModel(List<InventoryPackageCode> inventoryPackageCodes, List<InventoryConfig> inventoryConfigs, List<TankMaterialModel> tankMaterials, List<TankInventory> tankInventories, List<TankTypeModel> tanktypesList, List<TankGeometry> tankGeometries)
        {
            InventoryPackageCodes = inventoryPackageCodes;
            InventoryConfig = inventoryConfigs;
            TankMaterialMasterList = tankMaterials;
            TankInventoryMasterList = tankInventories;
            TankTypeMasterList = tanktypesList;
            TankGeometriesList = tankGeometries;
        }

        public List<TankMaterialModel> TankMaterialMasterList { get; set; }

        public List<TankInventory> TankInventoryMasterList { get; set; }

        public List<TankTypeModel> TankTypeMasterList { get; set; }

        public List<TankGeometry> TankGeometriesList { get; set; }
    }

    public class InventoryModel
    {
        public List<InventoryConfig> InventoryConfig { get; set; }

        public List<TankMaterialModel> TankMaterialMasterList { get; set; }

        public List<TankInventory> TankInventoryMasterList { get; set; }

        public List<TankTypeModel> TankTypeMasterList { get; set; }

        public List<TankGeometry> TankGeometriesList { get; set; }

        /// <summary>
        /// Assigns the caller's lists directly, just as InventoryConfigModel's constructor does,
        /// and has no parameterless alternative.
        /// </summary>
        public InventoryModel(List<InventoryConfig> inventoryConfigs, List<TankMaterialModel> tankMaterials, List<TankInventory> tankInventories, List<TankTypeModel> tanktypesList, List<TankGeometry> tankGeometries)
        {
            InventoryConfig = inventoryConfigs;
            TankMaterialMasterList = tankMaterials;
            TankInventoryMasterList = tankInventories;
            TankTypeMasterList = tanktypesList;
            TankGeometriesList = tankGeometries;
        }
    }

    /// <summary>
    /// Holds inventory properties keyed by a context point type id and subtype id pair. Nothing
    /// here checks that a pair appears only once within a list.
    /// </summary>
    public class InventoryConfig
    {
        public long ContextPointTypeId { get; set; }

        public long ContextPointSubTypeId { get; set; }

        public List<InventoryProperties> InventoryProperties { get; set; }

        public InventoryConfig(long contextPointTypeId, long contextPointSubTypeId, List<InventoryProperties> inventoryProperties)
        {
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            InventoryProperties = inventoryProperties;
        }
    }

    /// <summary>
    /// IsEnable is only stored here, and nothing in this type acts on it.
    /// </summary>
    public class InventoryPackageCode
    {
        public int PackageCodeId { get; set; }

        public string PackageCode { get; set; }

        public bool IsEnable { get; set; }

        public string Description { get; set; }

        public InventoryPackageCode(int packageCodeId, string packageCode, bool isEnable, string description)
        {
            PackageCodeId = packageCodeId;
            PackageCode = packageCode;
            IsEnable = isEnable;
            Description = description;
        }
    }

    /// <summary>
    /// A domain and value pair. An asset can hold several of these in both Identifiers and Aliases,
    /// and nothing here checks for duplicates.
    /// </summary>
    public class Identifier
    {
        public string Domain { get; set; }

        public string Value { get; set; }
    }

    public class AssetTreeNode : AssetConfig
    {
        public string Name { get; set; }

        public string ContextPointStatus { get; set; }
    }

    /// <summary>
    /// Abstract root of the asset configuration types. Its parameterless constructor leaves all six
    /// properties null.
    /// </summary>
    public abstract class AssetConfigBase
    {
        public IList<Identifier> Identifiers { get; set; }

        public IList<Identifier> Aliases { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public Product Product { get; set; }

        public Geometry Geometry { get; set; }

        public string Name { get; set; }

        public AssetConfigBase()
        {
        }

        public AssetConfigBase(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, string name)
        {
            Identifiers = identifiers;
            Aliases = aliases;
            EffectiveDate = effectiveDate;
            Product = product;
            Geometry = geometry;
            Name = name;
        }

        /// <summary>
        /// Protected variant for subclasses that take no aliases. It leaves Aliases null rather
        /// than empty.
        /// </summary>
        protected AssetConfigBase(IList<Identifier> identifiers, DateTime? effectiveDate, Product product, Geometry geometry, string name)
        {
            Identifiers = identifiers;
            EffectiveDate = effectiveDate;
            Product = product;
            Geometry = geometry;
            Name = name;
        }
    }

    /// <summary>
    /// Adds tank, sales account and data-source mapping details to the base asset fields. Each
    /// constructor fills a different subset; anything it does not set stays null, or false for the
    /// two flags.
    /// </summary>
    public class AssetConfig : AssetConfigBase
    {
        public TankDetails TankDetails { get; set; }

        public SalesAccount SalesAccount { get; set; }

        public List<DataSourceMappingDetails> DataSourceMappingDetails { get; set; }

        public bool IsSAPVerified { get; set; }

        public bool IsDeleted { get; set; }

        public AssetConfig()
        {
        }

        /// <summary>
        /// Sets only the base fields, so TankDetails, SalesAccount and DataSourceMappingDetails
        /// stay null and both flags stay false.
        /// </summary>
        public AssetConfig(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, string name) : base(identifiers, aliases, effectiveDate, product, geometry, name)
        {
        }

        public AssetConfig(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, TankDetails tankDetails, SalesAccount salesAccount, List<DataSourceMappingDetails> dataSourceMappingDetails, bool isSAPVerified, bool isDeleted, string name) : base(identifiers, aliases, effectiveDate, product, geometry, name)
        {
            TankDetails = tankDetails;
            SalesAccount = salesAccount;
            DataSourceMappingDetails = dataSourceMappingDetails;
            IsSAPVerified = isSAPVerified;
            IsDeleted = isDeleted;
        }

        /// <summary>
        /// Goes through the protected base constructor, so Aliases and DataSourceMappingDetails
        /// stay null and both flags stay false. Here name comes before tankDetails, unlike in the
        /// other overloads.
        /// </summary>
        public AssetConfig(IList<Identifier> identifiers, DateTime? effectiveDate, Product product, Geometry geometry, string name, TankDetails tankDetails,
            SalesAccount salesAccount)
            : base(identifiers, effectiveDate, product, geometry, name)
        {
            TankDetails = tankDetails;
            SalesAccount = salesAccount;
        }

        /// <summary>
        /// Like the full constructor but without the flags, so IsSAPVerified and IsDeleted stay
        /// false.
        /// </summary>
        public AssetConfig(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, TankDetails tankDetails, SalesAccount salesAccount, List<DataSourceMappingDetails> dataSourceMappingDetails, string name) :
            base(identifiers, aliases, effectiveDate, product, geometry, name)
        {
            TankDetails = tankDetails;
            SalesAccount = salesAccount;
            DataSourceMappingDetails = dataSourceMappingDetails;
        }
    }

    /// <summary>
    /// Links one context point to a measurement instance, together with the source's reading
    /// details and probe.
    /// </summary>
    public class DataSourceMappingDetails
    {
        /// <summary>
        /// Asset Context Point Id
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Asset Context Point Type
        /// </summary>
        [JsonConverter(typeof(StringConverter))]
        public Bratero.CorePlatform.Library.Base.Graph.ContextPointType ContextPointType { get; set; }

        /// <summary>
        /// Asset Context Point Sub Type
        /// </summary>
        public string ContextPointSubType { get; set; }

        /// <summary>
        /// Measurement instance Id
        /// </summary>
        public long ToMeasurementInstanceId { get; set; }

        /// <summary>
        /// Identifiers
        /// </summary>
        public IList<Identifier> Identifiers { get; set; }

        public DataSourceReadingsDetail DataSourceReadingsDetail { get; set; }

        public Probe Probe { get; set; }

        /// <summary>
        /// Leaves every property at its default: zero ids, the enum's zero value and null
        /// references.
        /// </summary>
        public DataSourceMappingDetails()
        {
        }

        public DataSourceMappingDetails(long contextPointId, Bratero.CorePlatform.Library.Base.Graph.ContextPointType contextPointType, string contextPointSubType, long toMeasurementInstanceId, IList<Identifier> identifiers, DataSourceReadingsDetail dataSourceReadingsDetail,
            Probe probe)
        {
            ContextPointId = contextPointId;
            ContextPointType = contextPointType;
            ContextPointSubType = contextPointSubType;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            Identifiers = identifiers;
            DataSourceReadingsDetail = dataSourceReadingsDetail;
            Probe = probe;
        }
    }

    public class ContextPointMetadata : AssetConfig
    {
        public string Id { get; set; }

        public long ContextPointId { get; set; }

        public long? ContextPointTypeId { get; set; }

        public long? ContextPointSubTypeId { get; set; }

        public int Version { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public ContextPointMetadata() : base()
        {
        }

        /// <summary>
        /// Passes the first eleven arguments to AssetConfig's full constructor, then sets the six
        /// fields declared here. Id is a string and is kept separate from the numeric
        /// ContextPointId.
        /// </summary>
        public ContextPointMetadata(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, TankDetails tankDetails, SalesAccount salesAccount, List<DataSourceMappingDetails> dataSourceMappingDetails, bool isSAPVerified, bool isDeleted, string name, string id, long contextPointId, long? contextPointTypeId, long? contextPointSubTypeId, int version, DateTime? receivedDate) : base(identifiers, aliases, effectiveDate, product, geometry, tankDetails, salesAccount, dataSourceMappingDetails, isSAPVerified, isDeleted, name)
        {
            Id = id;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            Version = version;
            ReceivedDate = receivedDate;
        }
    }

    /// <summary>
    /// Holds the raw source tag, unit and measurement, with a list of desired calculation and
    /// measurement pairs.
    /// </summary>
    public class DataSourceReadingsDetail
    {
        public string TagName { get; set; }

        public string SourceUoM { get; set; }

        public IList<AssetReadingsDetail> AssetReadingsDetails { get; set; }

        public string SourceMeasurement { get; set; }
    }

    public class AssetReadingsDetail
    {
        public string DesiredCalculation { get; set; }

        public string DesiredMeasurement { get; set; }
    }

    /// <summary>
    /// Flat record that joins a data source context point id to its target measurement, measurement
    /// instance, site and corporate account ids.
    /// </summary>
    public class DatasourceDetails
    {
        public string SerialNumber { get; set; }

        public string SourceIdentifier { get; set; }

        public string IncomingInstance { get; set; }

        public string DesiredMeasurement { get; set; }

        public string SourceMeasurement { get; set; }

        public long ToMeasurementInstanceId { get; set; }

        public long ToMeasurementId { get; set; }

        public long DataSourceCpId { get; set; }

        /// <summary>
        /// Despite the Id suffix, this property and ContextPointSubTypeId hold enum values. Neither
        /// has a converter attribute, so Newtonsoft.Json's default would write them as numbers.
        /// </summary>
        public Bratero.CorePlatform.Library.Base.Graph.ContextPointType ContextPointTypeId { get; set; }

        public Bratero.CorePlatform.Library.Base.Graph.AutomaticDataSourceType ContextPointSubTypeId { get; set; }

        public long SiteCpId { get; set; }

        public long CorpAcctCpId { get; set; }

        public DatasourceDetails()
        {
        }

        /// <summary>
        /// Copies all twelve arguments straight into properties, with no checks.
        /// </summary>
        public DatasourceDetails(string serialNumber, string sourceIdentifier, string incomingInstance, string desiredMeasurement, string sourceMeasurement, long toMeasurementInstanceId, long toMeasurementId, long dataSourceCpId, Bratero.CorePlatform.Library.Base.Graph.ContextPointType contextPointTypeId, Bratero.CorePlatform.Library.Base.Graph.AutomaticDataSourceType contextPointSubTypeId, long siteCpId, long corpAcctCpId)
        {
            SerialNumber = serialNumber;
            SourceIdentifier = sourceIdentifier;
            IncomingInstance = incomingInstance;
            DesiredMeasurement = desiredMeasurement;
            SourceMeasurement = sourceMeasurement;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            ToMeasurementId = toMeasurementId;
            DataSourceCpId = dataSourceCpId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            SiteCpId = siteCpId;
            CorpAcctCpId = corpAcctCpId;
        }
    }

    /// <summary>
    /// Tank geometry. Every numeric field is nullable, so an absent dimension stays null rather
    /// than reading as zero. Units are given as strings in DimensionsUoM and VolumeUoM, and nothing
    /// here converts between them.
    /// </summary>
    public class Geometry
    {
        public string Name { get; set; }

        public double? Volume { get; set; }

        public double? Area { get; set; }

        public double? RatedCapacity { get; set; }

        public double? MaxLevel { get; set; }

        public string DimensionsUoM { get; set; }

        public string VolumeUoM { get; set; }

        /// <summary>
        /// Gets or Sets the Inventory Type
        /// </summary>
        [JsonConverter(typeof(StringConverter))]
        public Bratero.CorePlatform.Library.Base.Graph.InventoryType InventoryType { get; set; }

        /// <summary>
        /// Gets or Sets the Tank Height
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// Gets or Sets the Tank Width
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Gets or Sets the Tank Depth
        /// </summary>
        public double? Depth { get; set; }

        /// <summary>
        /// Gets Diameter
        /// </summary>
        public double? Diameter { get; set; }

        public double? MinorRadius { get; set; }
    }
}
