/*
 * Holds two integer cut-offs, one for red-amber and one for amber-green.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class RygThreshold
    {
        public int ThresholdRedAmber { get; set; }

        public int ThresholdAmberGreen { get; set; }
    }
}
