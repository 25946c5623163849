namespace Bratero.IndustrialPlatform.Library.Base.Measurements
{
    /// <summary>
    /// Measurement classification type.
    /// </summary>
    public enum ClassificationType
    {
        /// <summary>
        /// Allergen
        /// </summary>
        Allergen = 0x01,

        /// <summary>
        /// Chemical Contaminant
        /// </summary>
        ChemicalContaminant = 0x02,

        /// <summary>
        /// Hygiene Indicators
        /// </summary>
        HygieneIndicators = 0x03,

        /// <summary>
        /// Pathogen
        /// </summary>
        Pathogen = 0x04,

        /// <summary>
        /// Sanitation or Hygiene
        /// </summary>
        SanitationOrHygiene = 0x05,

        /// <summary>
        /// Environment
        /// </summary>
        Environment = 0x06,

        /// <summary>
        /// Indicators
        /// </summary>
        Indicators = 0x07,

        /// <summary>
        /// Other
        /// </summary>
        Other = 0x08,

        /// <summary>
        /// Saltse And Heavy Metals
        /// </summary>
        SaltsAndHeavyMetals = 0x09,

        /// <summary>
        /// Traceabliity
        /// </summary>
        Traceability = 0x0A,

        /// <summary>
        /// Quality Indicator
        /// </summary>
        QualityIndicator = 0x0B,// Only used in Velrirel
    }    
}
