/*
 * Data contract for a fully processed configuration. It gathers the controls and measurements with
 * the design, data source, gateway and legacy id, plus the controller's override, sensor, slave,
 * manual and timer controls. It also holds sample points, products, process streams, tanks, flow
 * metering, network interfaces, Modbus slaves, hardware and preferences, together with the raw
 * text and request details. There is no constructor, so every collection stays null until it is
 * assigned or deserialized.
 */
using Bratero.CorePlatform.Library.Model.Equipment;
using Bratero.CorePlatform.Library.Model.Omni;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using Bratero.CorePlatform.Library.Model.Telemetry.Configuration;
using Bratero.CorePlatform.Library.Model.Universal;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class ProcessedConfigContent
    {
        [DataMember]
        public List<Control> Controls { get; set; }

        /// <summary>
        /// The list is typed by the IConfigMeasurement interface. When it goes through
        /// DataContractSerializer, concrete types such as ParCookedConfigMeasurement must be
        /// registered as known types for them to round-trip.
        /// </summary>
        [DataMember]
        public IList<IConfigMeasurement> Measures { get; set; }

        [DataMember]
        public Design Design { get; set; }

        [DataMember]
        public DataSource DataSource { get; set; }

        /// <summary>
        /// Kept as a plain string next to the parsed members.
        /// </summary>
        [DataMember]
        public string Raw { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string RequestId { get; set; }

        [DataMember]
        public string RequestType { get; set; }

        [DataMember]
        public Gateway Gateway { get; set; }

        [DataMember]
        public LegacyId LegacyId { get; set; }

        /// <summary>
        /// Both keys and values are typed as object, so their runtime types are whatever the
        /// producer stored.
        /// </summary>
        [DataMember]
        public Dictionary<object, object> Nkvpc { get; set; }

        [DataMember]
        public Nvp Nvp { get; set; }

        [DataMember]
        public List<OverrideLimit> OverrideLimits { get; set; }

        [DataMember]
        public List<SensorControl> SensorControls { get; set; }

        [DataMember]
        public List<SlaveControl> SlaveControls { get; set; }

        [DataMember]
        public List<ManualControl> ManualControls { get; set; }

        [DataMember]
        public List<TimerControl> TimerControls { get; set; }

        [DataMember]
        public List<SamplePoint> SamplePoints { get; set; }

        /// <summary>
        /// Qualified with Universal to select that namespace's Product type.
        /// </summary>
        [DataMember]
        public List<Universal.Product> Products { get; set; }

        [DataMember]
        public string Customer { get; set; }

        [DataMember]
        public string Location { get; set; }

        /// <summary>
        /// Nullable so that an unknown asset type stays null rather than reading as 0.
        /// </summary>
        [DataMember]
        public int? PotentialAssetType { get; set; }

        [DataMember]
        public Maintenance Maintenance { get; set; }

        [DataMember]
        public List<ProcessStreams> ProcessStreams { get; set; }

        [DataMember]
        public List<ProductTanks> ProductTanks { get; set; }

        [DataMember]
        public List<ProductFlowMetering> ProductFlowMetering { get; set; }

        [DataMember]
        public List<OverrideControl> OverrideControls { get; set; }

        [DataMember]
        public List<NetworkInterface> NetworkInterfaces { get; set; }

        [DataMember]
        public List<ModbusSlave> ModbusSlaves { get; set; }

        [DataMember]
        public Hardware Hardware { get; set; }
        
        [DataMember]
        public ControllerPreference ControllerPreference { get; set; }
    }
}
