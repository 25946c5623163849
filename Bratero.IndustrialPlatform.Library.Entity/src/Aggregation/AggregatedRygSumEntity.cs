namespace Bratero.IndustrialPlatform.Library.Entity.Aggregation
{
    /// <summary>
    /// Entity for aggregated Red,Yellow,Green Sum
    /// </summary>
    public class AggregatedRygSumEntity
    {
        /// <summary>
        /// Get or sets count of Green-Aggregated
        /// </summary>
        public int Green { get; set; }

        /// <summary>
        /// Get or sets count of Yellow-Aggregated
        /// </summary>
        public int Yellow { get; set; }

        /// <summary>
        /// Get or sets count of Red- Sum
        /// </summary>
        public int Red { get; set; }

        /// <summary>
        /// Stores the three counts as given, with no check for negatives.
        /// </summary>
        public AggregatedRygSumEntity(int green, int yellow, int red)
        {
            Green = green;
            Yellow = yellow;
            Red = red;
        }

        public AggregatedRygSumEntity()
        { }
    }
}
