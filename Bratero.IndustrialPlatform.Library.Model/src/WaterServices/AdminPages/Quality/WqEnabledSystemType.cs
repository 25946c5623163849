/*
 * Flags which of four system kinds are enabled. The properties are nullable, so the parameterless
 * constructor leaves all four null, while the four-argument constructor takes plain bools and
 * always sets each flag to true or false.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqEnabledSystemType
    {
        public bool? CoolingTower { get; set; }
        public bool? Boiler { get; set; }
        public bool? Pretreatment { get; set; }
        public bool? Wastewater { get; set; }

        public WqEnabledSystemType() { }

        public WqEnabledSystemType(bool coolingTower, bool boiler, bool pretreatment, bool wastewater)
        {
            CoolingTower = coolingTower;
            Boiler = boiler;
            Pretreatment = pretreatment;
            Wastewater = wastewater;
        }
    }
}
