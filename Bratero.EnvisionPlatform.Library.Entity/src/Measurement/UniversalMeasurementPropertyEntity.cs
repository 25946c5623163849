/*
 * Holds one measurement definition: a long id, a display name and resource name, a usage key, a
 * visibility flag and audit fields, copied unchanged by the full constructor.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Measurement
{
    /// <summary>
    /// Entity class holding UniversalMeasurementProperty details.
    /// </summary>
    public class UniversalMeasurementPropertyEntity
    {
        public long MeasurementId { get; set; }

        public string DefaultDisplayName { get; set; }

        public string DisplayResourceName { get; set; }

        public string DimensionalUsageKey { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are long here, not int as in the Mde entities, so assigning
        /// them to those int fields needs an explicit cast.
        /// </summary>
        public long CreatedBy { get; set; }

        public long ModifiedBy { get; set; }

        /// <summary>
        /// Both timestamps are non-nullable and read DateTime.MinValue after the parameterless
        /// constructor until they are set.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public UniversalMeasurementPropertyEntity()
        {
        }

        /// <summary>
        /// createdBy and modifiedBy are adjacent longs, and createdOn and modifiedOn are adjacent
        /// DateTimes, so swapped arguments compile silently.
        /// </summary>
        public UniversalMeasurementPropertyEntity(long measurementId, string defaultDisplayName, string displayResourceName, string dimensionalUsageKey, bool isVisible, long createdBy, long modifiedBy, DateTime createdOn, DateTime modifiedOn)
        {
            MeasurementId = measurementId;
            DefaultDisplayName = defaultDisplayName;
            DisplayResourceName = displayResourceName;
            DimensionalUsageKey = dimensionalUsageKey;
            IsVisible = isVisible;
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
