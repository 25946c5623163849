using Bratero.CorePlatform.Library.Model.Universal;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Only some members carry DataMember and the class has no DataContract attribute, so the marks
    /// do not make the type opt-in; unmarked members such as Controls, Measures and
    /// OverrideControls are not excluded by lacking one.
    /// </summary>
    public class ProcessedConfigContentModel
    {
        /// <summary>
        /// Control Columns from Cooked
        /// </summary>
        public List<Control> Controls { get; set; }

        /// <summary>
        /// Measures from Cooked
        /// </summary>
        public IList<ParCookedConfigMeasurement> Measures { get; set; }

        /// <summary>
        /// Design from Cooked
        /// </summary>
        [DataMember(Order = 1001)]
        public Omni.Design Design { get; set; }

        /// <summary>
        /// LegacyId from Universal Model
        /// </summary>
        public LegacyId LegacyId { get; set; }

        /// <summary>
        /// DataSource from Cooked - Duplicate
        /// </summary>
        public DataSource DataSource { get; set; }

        /// <summary>
        /// SensorControls Universal Model
        /// </summary>
        public List<SensorControl> SensorControls { get; set; }

        /// <summary>
        /// SlaveControls Universal Model
        /// </summary>
        [DataMember]
        public List<SlaveControl> SlaveControls { get; set; }

        /// <summary>
        /// ManualControls Universal Model
        /// </summary>
        [DataMember]
        public List<ManualControl> ManualControls { get; set; }

        /// <summary>
        /// TimerControls Universal Model
        /// </summary>
        [DataMember]
        public List<TimerControl> TimerControls { get; set; }

        /// <summary>
        /// SamplePoints Universal Model
        /// </summary>
        [DataMember]
        public List<SamplePoint> SamplePoints { get; set; }

        /// <summary>
        /// Products Universal Model
        /// </summary>
        [DataMember]
        public List<Product> Products { get; set; }

        /// <summary>
        /// Customer from Universal Entity
        /// </summary>
        [DataMember]
        public string Customer { get; set; }

        /// <summary>
        /// RequestId from Universal Entity
        /// </summary>
        [DataMember]
        public string RequestId { get; set; }

        /// <summary>
        /// RequestType from Universal Entity
        /// </summary>
        [DataMember]
        public string RequestType { get; set; }

        /// <summary>
        /// Location from Universal Entity
        /// </summary>
        [DataMember]
        public string Location { get; set; }

        /// <summary>
        /// PotentialAssetType from Universal Entity
        /// </summary>
        [DataMember]
        public int? PotentialAssetType { get; set; }

        /// <summary>
        /// Maintenance from Universal Entity
        /// </summary>
        [DataMember]
        public Maintenance Maintenance { get; set; }

        /// <summary>
        /// ProcessStreams Universal Model
        /// </summary>
        [DataMember]
        public List<ProcessStreams> ProcessStreams { get; set; }

        /// <summary>
        /// ProductTanks Universal Model
        /// </summary>
        [DataMember]
        public List<ProductTanks> ProductTanks { get; set; }

        /// <summary>
        /// ProductFlowMetering Universal Model
        /// </summary>
        [DataMember]
        public List<ProductFlowMetering> ProductFlowMetering { get; set; }

        /// <summary>
        /// OverrideControl Universal Model
        /// </summary>
        public List<OverrideControl> OverrideControls { get; set; }

        /// <summary>
        /// NKVPC from Universal Entity
        /// </summary>
        [DataMember]
        public Dictionary<object, object> Nkvpc { get; set; }

        /// <summary>
        /// NetworkInterfaces Universal Model
        /// </summary>
        [DataMember]
        public List<NetworkInterface> NetworkInterfaces { get; set; }

        /// <summary>
        /// ModbusSlaves Universal Model
        /// </summary>
        [DataMember]
        public List<ModbusSlave> ModbusSlaves { get; set; }

        /// <summary>
        /// Gateway Universal Model
        /// </summary>
        [DataMember]
        public Gateway Gateway { get; set; }

        /// <summary>
        /// ControllerPreference Universal Model
        /// </summary>
        [DataMember]
        public ControllerPreference ControllerPreference { get; set; }
    }
}
