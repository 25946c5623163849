/*
 * Flags which of four system kinds are enabled. They are nullable, so the parameterless
 * constructor leaves each unknown, while the four-bool constructor sets all four.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsEnabledSystemType
    {
        public bool? CoolingTower { get; set; }
        public bool? Boiler { get; set; }
        public bool? Pretreatment { get; set; }
        public bool? Wastewater { get; set; }
        public WsEnabledSystemType() { }
        public WsEnabledSystemType(bool coolingTower, bool boiler, bool pretreatment, bool wastewater)
        {
            CoolingTower = coolingTower;
            Boiler = boiler;
            Pretreatment = pretreatment;
            Wastewater = wastewater;
        }
    }
}
