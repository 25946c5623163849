/*
 * Holds one StuiType row as plain properties, created either empty or from all nine columns.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Stui
{
    /// <summary>
    /// Entity class holding StuiType details: its name, display formats, whether it is required,
    /// and audit columns.
    /// </summary>
    public class StuiTypeEntity
    {
        /// <summary>
        /// A short, so ids range from -32768 to 32767.
        /// </summary>
        public short StuiTypeId { get; set; }
        public string StuiTypeName { get; set; }
        public string DisplayFormat { get; set; }
        /// <summary>
        /// A second format string held alongside DisplayFormat; the class never applies either one.
        /// </summary>
        public string DisplayFormatSecondary { get; set; }
        public bool IsRequired { get; set; }
        public long CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Leaves every property at its default: 0 for the ids, null strings, false, and
        /// DateTime.MinValue.
        /// </summary>
        public StuiTypeEntity()
        {
        }

        /// <summary>
        /// Copies the nine arguments, in property order, without checks.
        /// </summary>
        public StuiTypeEntity(short stuiTypeId, string stuiTypeName, string displayFormat, string displayFormatSecondary, bool isRequired, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn)
        {
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
            DisplayFormat = displayFormat;
            DisplayFormatSecondary = displayFormatSecondary;
            IsRequired = isRequired;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
