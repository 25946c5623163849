/*
 * Describes a controller model. ControllerModel names its platform and model number, holds several
 * lists of option strings and owns a list of ControlLoop entries; each ControlLoop in turn owns
 * LiveDataNames entries. Data is a separate XML shape, used as the data member of BiosensarAdv,
 * with every element name spelled out to match its property. None of these types contain logic, so
 * any rule about which members get filled comes from the code that builds them.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class ControllerModel
    {
        /// <summary>
        /// ControllerPlatform reuses AutomaticDataSourceType from the core graph library. No list
        /// here has an initializer, so each one is null until it is assigned.
        /// </summary>
        public AutomaticDataSourceType ControllerPlatform { get; set; }
        public List<string> TimerFeedInterval { get; set; }
        public List<string> DayValues { get; set; }
        public string ModelNumber { get; set; }
        public List<string> ManualOverrideType { get; set; }
        public List<string> ManualValue { get; set; }
        public List<ControlLoop> ControlLoops { get; set; }
    }

    /// <summary>
    /// One control loop of a model, identified by Type and Name as strings.
    /// </summary>
    public class ControlLoop
    {
        public string Type { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The tag suffixes come as product, measurement and relay values in three groups (Trasar,
        /// TaggedPolymer and unsuffixed), plus one slug product suffix. Each is nullable, so an
        /// unset suffix is null rather than zero.
        /// </summary>
        public int? ProductTagSuffixTrasar { get; set; }
        public int? MeasurementTagSuffixTrasar { get; set; }
        public int? RelayTagSuffixTrasar { get; set; }
        public int? ProductTagSuffixTaggedPolymer { get; set; }
        public int? MeasurementTagSuffixTaggedPolymer { get; set; }
        public int? RelayTagSuffixTaggedPolymer { get; set; }
        public int? ProductTagSuffix { get; set; }
        public int? MeasurementTagSuffix { get; set; }
        public int? RelayTagSuffix { get; set; }
        public int? SlugProductTagSuffix { get; set; }
        /// <summary>
        /// Input device, control method, control signal and output tag name are separate string
        /// lists; nothing here ties their positions to one another.
        /// </summary>
        public List<string> InputDevice { get; set; }
        public List<string> ControlMethod { get; set; }
        public List<string> ControlSignal { get; set; }
        public List<string> OutputTagName { get; set; }
        public List<LiveDataNames> LiveDataNames { get; set; }
    }

    /// <summary>
    /// Pairs a label and a unit of measure with a live data tag name, all as strings.
    /// </summary>
    public class LiveDataNames
    {
        public string Label { get; set; }
        public string UnitOfMeasure { get; set; }
        public string LiveDataTag { get; set; }
    }

    /// <summary>
    /// XmlRoot applies only when a Data object is serialized on its own; inside BiosensarAdv, the
    /// XmlElement name on that field is used instead.
    /// </summary>
    [XmlRoot(ElementName = "data")]
    public class Data
    {
        /// <summary>
        /// Each XmlElement name repeats its property name exactly, so renaming a property leaves
        /// the XML unchanged as long as the attribute stays. Every value is a string and is not
        /// parsed.
        /// </summary>
        [XmlElement(ElementName = "OxPumpOnTime")]
        public string OxPumpOnTime { get; set; }

        [XmlElement(ElementName = "OxPumpOptimizedOnTime")]
        public string OxPumpOptimizedOnTime { get; set; }

        [XmlElement(ElementName = "OxPumpMaxTime")]
        public string OxPumpMaxTime { get; set; }

        [XmlElement(ElementName = "OxPumpDiffTime")]
        public string OxPumpDiffTime { get; set; }

        [XmlElement(ElementName = "OxPumpCalcTime")]
        public string OxPumpCalcTime { get; set; }

        [XmlElement(ElementName = "OxRs")]
        public string OxRs { get; set; }

        [XmlElement(ElementName = "OxRz")]
        public string OxRz { get; set; }

        [XmlElement(ElementName = "OxRzAvgSignal")]
        public string OxRzAvgSignal { get; set; }

        [XmlElement(ElementName = "OxRsMedian")]
        public string OxRsMedian { get; set; }

        [XmlElement(ElementName = "OxRzMedian")]
        public string OxRzMedian { get; set; }

        [XmlElement(ElementName = "OxConsecRzLowerMedianFailures")]
        public string OxConsecRzLowerMedianFailures { get; set; }

        [XmlElement(ElementName = "OxConsecRzUpperMedianFailures")]
        public string OxConsecRzUpperMedianFailures { get; set; }

        [XmlElement(ElementName = "OxConsecRsLowerMedianFailures")]
        public string OxConsecRsLowerMedianFailures { get; set; }

        [XmlElement(ElementName = "OxConsecRsUpperMedianFailures")]
        public string OxConsecRsUpperMedianFailures { get; set; }

        [XmlElement(ElementName = "OxConsecDataSets")]
        public string OxConsecDataSets { get; set; }

        [XmlElement(ElementName = "OxCoeffB0")]
        public string OxCoeffB0 { get; set; }

        [XmlElement(ElementName = "OxCoeffB1")]
        public string OxCoeffB1 { get; set; }

        [XmlElement(ElementName = "OxCoeffB2")]
        public string OxCoeffB2 { get; set; }

        [XmlElement(ElementName = "OxChiSqValue")]
        public string OxChiSqValue { get; set; }

        [XmlElement(ElementName = "OxConsecChiSqFailures")]
        public string OxConsecChiSqFailures { get; set; }

        [XmlElement(ElementName = "OxRatioValue")]
        public string OxRatioValue { get; set; }

        [XmlElement(ElementName = "OxSlopeValue")]
        public string OxSlopeValue { get; set; }

        [XmlElement(ElementName = "OxEndSlope")]
        public string OxEndSlope { get; set; }

        [XmlElement(ElementName = "OxLastRatioValue")]
        public string OxLastRatioValue { get; set; }

        [XmlElement(ElementName = "OxLastPumpFeed")]
        public string OxLastPumpFeed { get; set; }

        [XmlElement(ElementName = "OxShortFactor")]
        public string OxShortFactor { get; set; }

        [XmlElement(ElementName = "OxLongFactor")]
        public string OxLongFactor { get; set; }

        [XmlElement(ElementName = "OxBFRatioFailures")]
        public string OxBFRatioFailures { get; set; }

        [XmlElement(ElementName = "OxBFRatioIndex")]
        public string OxBFRatioIndex { get; set; }

        [XmlElement(ElementName = "OxBFPumpIndex")]
        public string OxBFPumpIndex { get; set; }

        /// <summary>
        /// There are no JSON attributes in Data, so its JSON keys also equal the property names.
        /// </summary>
        [XmlElement(ElementName = "SysVolRun")]
        public string SysVolRun { get; set; }

        [XmlElement(ElementName = "RzPelletFeederStatus")]
        public string RzPelletFeederStatus { get; set; }

        [XmlElement(ElementName = "OxNoPellets")]
        public string OxNoPellets { get; set; }
    }
}
