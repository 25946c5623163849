/*
 * Holds a unit name and a subunit name. The parameterless constructor leaves both null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class UnitSubUnitName
    {
        public string Unit { get; set; }
        public string SubUnit { get; set; }
        public UnitSubUnitName()
        {
        }

        public UnitSubUnitName(string unit, string subUnit)
        {
            this.Unit = unit;
            this.SubUnit = subUnit;
        }
    }
}
