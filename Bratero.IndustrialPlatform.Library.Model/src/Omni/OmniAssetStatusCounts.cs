/*
 * Holds the number of assets in green, yellow and red status; the parameterless constructor leaves
 * all three at 0.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniAssetStatusCounts 
    {
        public int CountGreen { get; set; }

        public int CountYellow { get; set; }

        public int CountRed { get; set; }

        public OmniAssetStatusCounts(int countGreen, int countYellow, int countRed)
        {
            CountGreen = countGreen;
            CountYellow = countYellow;
            CountRed = countRed;
        }

        public OmniAssetStatusCounts()
        {
        }
    }
}
