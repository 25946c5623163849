/*
 * Implements ITag as one tag reading. It holds the value, the Rid and Scid, unit details, the
 * measure and Stui ids, and the scaling and notify flags.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class ParCookedTag : ITag
    {
        public string Tag { get; set; }
        public double? Value { get; set; }
        public int? Rid { get; set; }
        public int? Scid { get; set; }
        public string IncomingUnit { get; set; }
        public bool UnkUnit { get; set; }
        public int? MeasureId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        /// <summary>
        /// IsScaled and IsNotify both default to true, so a new tag is treated as scaled and
        /// notifying until a caller changes them.
        /// </summary>
        public bool IsScaled { get; set; } = true;
        public bool IsNotify { get; set; } = true;

        public long MeasurementInstanceId { get; set; }
        public string U { get; set; }
    }
}
