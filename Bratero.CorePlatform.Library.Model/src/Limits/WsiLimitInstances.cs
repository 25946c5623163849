/*
 * Stores the limits set for a system, identified by primary and secondary context points with
 * their types and subtypes, plus asset type data and audit fields.
 */
namespace Bratero.CorePlatform.Library.Model.Limits
{
    /// <summary>
    /// This class is used to store limits for any system.
    /// </summary>
    public class WsiLimitInstances
    {
        public string Id { get; set; } = null!;

        public int ServiceTypeId { get; set; }

        public int DocumentTypeId { get; set; }

        public long ContextPointId { get; set; }

        public int ContextPointTypeId { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public long SecondaryContextPointId { get; set; }

        public int SecondaryContextPointTypeId { get; set; }

        public int SecondaryContextPointSubTypeId { get; set; }

        public int AssetTypeId { get; set; }

        public int AssetSubTypeId { get; set; }

        public string? AssetSubTypeName { get; set; }

        /// <summary>
        /// ModifiedDate is text held alongside the DateTime ModifiedOn.
        /// </summary>
        public string? ModifiedDate { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Limits starts null despite the null! initializer; assign a list before adding entries.
        /// </summary>
        public List<WsiLimit> Limits { get; set; } = null!;
    }
}
