/*
 * Holds the values of the BiosensarAdv setup element. Every value is a string, so no number
 * parsing or range check happens when the object is serialized or read back, and an empty or
 * non-numeric text passes through unchanged.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class BiosensarSetup
    {
        /// <summary>
        /// No serializer attributes are present, so XML element names and JSON keys come straight
        /// from the property names, casing included.
        /// </summary>
        public string RzType { get; set; }
        public string RzMaxPelletFeedRate { get; set; }
        /// <summary>
        /// The lower and upper median values come as threshold-and-retries pairs, first for the Rz
        /// group and then for the Rs group.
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
        /// These two names are lowercase, unlike the rest, so their XML elements must be spelled
        /// exactly this way because XmlSerializer matches names case-sensitively. Newtonsoft also
        /// accepts other casing when it reads JSON.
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
}
