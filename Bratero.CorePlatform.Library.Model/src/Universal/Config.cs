/*
 * Carries one controller configuration as the Config inside ConfigContent. It covers preferences,
 * identity strings, gateway details, control definitions, products, and input, output and network
 * lists. The constructor creates empty lists for most collections, so callers can add items
 * without null checks. Object-valued members such as ControllerPreference, Maintenance, Gateway
 * and Nvp are not created and start null.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Config
    {
        public ControllerPreference ControllerPreference { get; set; }
        public string Customer { get; set; }
        public string Location { get; set; }
        public int? PotentialAssetType { get; set; }
        public Maintenance Maintenance { get; set; }
        public List<AssetTreeNode> AssetTreeNode { get; set; }
        public List<ProcessStreams> ProcessStreams { get; set; }
        public List<ProductTanks> ProductTanks { get; set; }
        public List<ProductFlowMetering> ProductFlowMetering { get; set; }
        public string Raw { get; set; }
        public string SystemName { get; set; }
        public string Ip { get; set; }
        public string Mac { get; set; }
        public Gateway Gateway { get; set; }
        /// <summary>
        /// JsonProperty fixes the JSON key as lowercase nkvpc. Keys and values are typed as object,
        /// so readers must cast entries themselves.
        /// </summary>
        [JsonProperty(PropertyName = "nkvpc")]
        public Dictionary<object, object> Nkvpc { get; set; }
        public Nvp Nvp { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset interval reads as 0 rather than null.
        /// </summary>
        public int ReportingInterval { get; set; }
        public string RequestId { get; set; }
        public string RequestType { get; set; }
        /// <summary>
        /// These software-upgrade properties are lowercase names, and with Newtonsoft's default
        /// naming their JSON keys match them exactly, unlike the capitalized members above.
        /// </summary>
        public string swVersion { get; set; }
        public string repoLocation { get; set; }
        public string swUpgradeState { get; set; }
        public string swUpgradeStatus { get; set; }
        public string swUpgradeFailureReason { get; set; }
        public string swPackageName { get; set; }
        public string remoteConfiguratorUri { get; set; }
        public List<SensorControl> SensorControls { get; set; }
        public List<SlaveControl> SlaveControls { get; set; }
        public List<ManualControl> ManualControls { get; set; }
        public List<TimerControl> TimerControls { get; set; }
        public List<SamplePoint> SamplePoints { get; set; }
        public List<ConfigInput> Inputs { get; set; }
        public List<ConfigOutput> Outputs { get; set; }
        public List<Product> Products { get; set; }
        public List<OverrideControl> OverrideControls { get; set; }
        /// <summary>
        /// Virtuals reuses ConfigOutput, so each virtual entry has the output shape and gets its
        /// own ConfigItem on construction.
        /// </summary>
        public List<ConfigOutput> Virtuals { get; set; }
        public List<NetworkInterface> NetworkInterfaces { get; set; }
        public List<ModbusSlave> ModbusSlaves { get; set; }

        /// <summary>
        /// Fifteen lists are created here. AssetTreeNode is not among them, so it stays null unless
        /// set.
        /// </summary>
        public Config()
        {
            SensorControls = new List<SensorControl>();
            SlaveControls = new List<SlaveControl>();
            ManualControls = new List<ManualControl>();
            TimerControls = new List<TimerControl>();
            SamplePoints = new List<SamplePoint>();
            Inputs = new List<ConfigInput>();
            Outputs = new List<ConfigOutput>();
            ProductTanks = new List<ProductTanks>();
            ProductFlowMetering = new List<ProductFlowMetering>();
            ProcessStreams = new List<ProcessStreams>();
            Products = new List<Product>();
            OverrideControls = new List<OverrideControl>();
            Virtuals = new List<ConfigOutput>();
            NetworkInterfaces = new List<NetworkInterface>();
            ModbusSlaves = new List<ModbusSlave>();
        }
    }
}
