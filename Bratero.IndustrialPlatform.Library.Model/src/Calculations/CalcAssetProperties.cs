/*
 * Declares a class with no members beyond a parameterless constructor that does nothing.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    public class CalcAssetProperties
    {
        public CalcAssetProperties()
        {
        }
    }
}
