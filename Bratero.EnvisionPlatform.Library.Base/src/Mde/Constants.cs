/*
 * Shared constants: parameter names, unit category names, a placeholder parameter entry id, a
 * level type id, two numeric factors, and the default volume, mass and count unit symbols. "Unit"
 * and "Unitless" are the category names that ConvertUsingSubunit passes through unchanged.
 */
namespace Bratero.EnvisionPlatform.Library.Base.Mde
{
    public static class Constants
    {
        public const string CURRENT_READING_PARAMETER_NAME = "Manual-Current Reading";
        public const string DELIVERY_READING_PARAMETER_NAME = "Last Delivery Event";
        public const string UNIT = "Unit";
        public const string COUNT = "Count";
        public const string UNIT_LESS = "Unitless";
        public const int DUMMY_PARAMETER_ENTRY_ID = -1;
        public const int LEVEL_TYPE = 7;
        public const int GALLON_PER_CUBIC_INCH = 231;
        public const float PI_SLICE = 0.7854f;
        /// <summary>
        /// "m³" and "kg" are the first keys of the volume and mass groups in ConvertorUtility's
        /// symbol map.
        /// </summary>
        public static readonly string VolumeUom = "m³";
        public static readonly string MassUom = "kg";
        public static readonly string CountUom = "unit";
    }
}
