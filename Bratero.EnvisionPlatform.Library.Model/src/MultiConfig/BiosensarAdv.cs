/*
 * Carries a block with a setup part and a data part that can be bound from XML under biosensar_adv
 * or from JSON, where both parts use the keys setup and data. BiosensarSetup holds the settings
 * and Data holds the values under data; each leaf is a string, so nothing here checks ranges or
 * formats. An element or key that is absent leaves its member null, and a caller must parse every
 * value before doing arithmetic with it.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Both members are public fields, not properties; XmlSerializer and Json.NET bind public
    /// fields as well, so they still take part in both formats.
    /// </summary>
    [XmlRoot("biosensar_adv")]
    public class BiosensarAdv
    {
        /// <summary>
        /// XML and JSON both use setup here, even though the field is named biosensarSetup.
        /// </summary>
        [JsonProperty("setup")]
        [XmlElement("setup")]
        public BiosensarSetup biosensarSetup;

        /// <summary>
        /// This element name is what XmlSerializer uses when Data sits inside BiosensarAdv; the
        /// XmlRoot on the Data class applies only when a Data object is serialized on its own.
        /// </summary>
        [XmlElement(ElementName = "data")]
        [JsonProperty("data")]
        public Data Data;
    }

    /// <summary>
    /// No attributes are set, so each property's XML element and JSON key is its own name; XML
    /// matching is case-sensitive, while Json.NET also accepts keys that differ only in case when
    /// reading.
    /// </summary>
    public class BiosensarSetup
    {
        public string RzType { get; set; }
        public string RzMaxPelletFeedRate { get; set; }
        /// <summary>
        /// Threshold and Retries settings come in lower and upper pairs for Rz and Rs; the pairing
        /// exists only in the names, since no code here ties the values together.
        /// </summary>
        public string OxRzLowerMedianThreshold { get; set; }
        public string OxRzLowerMedianRetries { get; set; }
        public string OxRzUpperMedianThreshold { get; set; }
        public string OxRzUpperMedianRetries { get; set; }
        public string OxRsLowerMedianThreshold { get; set; }
        public string OxRsLowerMedianRetries { get; set; }
        public string OxRsUpperMedianThreshold { get; set; }
        public string OxRsUpperMedianRetries { get; set; }
        public string OxDataSetRetries { get; set; }
        public string OxChiSqLowerThreshold { get; set; }
        public string OxChiSqErrorValue { get; set; }
        public string OxChiSqRetries { get; set; }
        public string OxBFRatioThreshold { get; set; }
        public string OxBFRatioSamples { get; set; }
        public string OxPumpLockoutPeriod { get; set; }
        public string OxPumpBaseTime { get; set; }
        public string OxDecisionInterval { get; set; }
        public string OxRatioLow { get; set; }
        public string OxRatioInit { get; set; }
        public string OxRatioHigh { get; set; }
        public string OxSlopeFraction { get; set; }
        public string OxSlopeInit { get; set; }
        public string OxSlopeCease { get; set; }
        public string OxMaxPropBandRatio { get; set; }
        public string OxPumpRangeFactor { get; set; }
        public string OxPumpMaxFactor { get; set; }
        public string OxBeta { get; set; }
        public string OxOptimize { get; set; }
        public string OxAlarmLevel1Timeout { get; set; }
        public string OxAlarmIfNotBioIndexControl { get; set; }
        public string OxBiocidePumpTimeout { get; set; }
        public string OxBFRatioIndexMax { get; set; }
        public string OxEventHigh { get; set; }
        public string OxEventLow { get; set; }
        /// <summary>
        /// These two names are lower case, unlike their neighbours, and must be written exactly so
        /// in XML.
        /// </summary>
        public string tbfeedthreshtime { get; set; }
        public string tbfeedorprisetime { get; set; }
        public string OxRatioDipLimit { get; set; }
        public string OxTuneFactorHighLimit { get; set; }
        public string OxTuneFactorLowLimit { get; set; }
        public string OxTuneFactorUp { get; set; }
        public string OxTuneFactorDown { get; set; }
        public string OxRsProductFactor { get; set; }
        public string OxRzProductFactor { get; set; }
    }

    /// <summary>
    /// Every property has an XmlElement name but none has a JSON attribute, so JSON uses the
    /// property names as they stand.
    /// </summary>
    [XmlRoot(ElementName = "data")]
    public class Data
    {
        /// <summary>
        /// Each ElementName repeats the property name, so renaming a property keeps its XML element
        /// unchanged only while this string is left alone.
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

        /// <summary>
        /// Counters such as this one are held as text too; a value that is not a number only fails
        /// when a caller parses it.
        /// </summary>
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

        [XmlElement(ElementName = "SysVolRun")]
        public string SysVolRun { get; set; }

        [XmlElement(ElementName = "RzPelletFeederStatus")]
        public string RzPelletFeederStatus { get; set; }

        [XmlElement(ElementName = "OxNoPellets")]
        public string OxNoPellets { get; set; }
    }
}
