/*
 * Links a unit type to its possible unit names. The optional parameter name and value are left
 * null by the constructor for callers to set.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserPossibleUnitsMapping
    {
        public string? UnitType { get; set; }
        public List<string> PossibleUnits { get; set; }
        public string? ParameterName { get; set; }
        public string? ParameterValue { get; set; }
		public CondenserPossibleUnitsMapping(string? unitType, List<string> possibleUnits)
        {
            UnitType = unitType;
            PossibleUnits = possibleUnits;
        }
    }
}
