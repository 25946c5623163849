using System;

namespace Bratero.CorePlatform.Library.Entity.Limits
{
    /// <summary>
    /// A lower and upper limit pair that holds from StartOn to EndOn.
    /// </summary>
    public class AssetLimitBaseLiteEntity
    {
        /// <summary>
        ///  Get or set the value for Low limit 
        /// </summary>
        public double? LowerLimit { get; set; }

        /// <summary>
        ///  Get or set the value for high limit 
        /// </summary>
        public double? HigherLimit { get; set; }

        /// <summary>
        ///  Get or set the value for start on 
        /// </summary>
        public DateTime? StartOn { get; set; }

        /// <summary>
        ///  Get or set the value for EndOn 
        /// </summary>
        public DateTime? EndOn { get; set; }

        /// <summary>
        ///  default constructor 
        /// </summary>
        public AssetLimitBaseLiteEntity() { }

        /// <summary>
        /// Any of the four values may be null; nothing here checks that lower is below higher or
        /// that the start comes before the end.
        /// </summary>
        public AssetLimitBaseLiteEntity(double? lowerLimit, double? higherLimit, DateTime? startOn, DateTime? endOn)
        {
            LowerLimit = lowerLimit;
            HigherLimit = higherLimit;
            StartOn = startOn;
            EndOn = endOn;
        }
    }
}
