/*
 * Carries one dimensional key string supplied as input.
 */
namespace Bratero.IndustrialPlatform.Library.Model.UnitConversion
{
    public class InputDimensionalKeysModel
    {
        public string DimensionalKey { get; set; }
    }
}
