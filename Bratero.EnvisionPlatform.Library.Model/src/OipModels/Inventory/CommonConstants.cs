/*
 * Shared unit and inventory name strings plus two factors for volume math.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public static class CommonConstants
    {
        public const string Volume = "Volume";
        public const string Unit_Category = "Unitless";
        public const string Cubic_Meter = "cubic_meter";
        public const string Mass = "Mass";
        public const string kilogram = "kilogram";
        public const string Unit = "unit";
        public const string Gallon = "gallon";
        public const string VolumeFullName = "Volume_Inventory";
        public const string MassFullName = "Mass_Inventory";
        public const string UnitFullName = "Count_Inventory";
        public const string Liter = "liter";

        /// <summary>
        /// A US gallon is 231 cubic inches; divide cubic inches by this to get gallons.
        /// </summary>
        public const int GALLON_PER_CUBIC_INCH = 231;
        /// <summary>
        /// About pi over four: times diameter squared gives circle area, so 10 gives 78.54.
        /// </summary>
        public const float PI_SLICE = 0.7854f;
    }
}
