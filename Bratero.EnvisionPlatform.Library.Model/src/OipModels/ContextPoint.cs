/*
 * Describes a context point by id, name, type, subtype and status, keeping both the enum value and
 * a display name for type and status. The parameterized constructor turns raw integer ids into
 * ContextPointType and ContextPointStatusType by cast. OipAsset derives from it.
 */
using Bratero.EnvisionPlatform.Library.Base.Oip;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class ContextPoint
    {
        public long ContextPointId { get; set; }

        public string ContextPointName { get; set; }

        public ContextPointType ContextPointType { get; set; }

        /// <summary>
        /// Get-only, so it can be assigned only inside a constructor; an object made with the
        /// parameterless constructor keeps it null for good.
        /// </summary>
        public string ContextPointTypePrettyName { get; }

        public int ContextPointSubTypeId { get; set; }

        public string ContextPointSubTypeName { get; set; }

        public ContextPointStatusType ContextPointStatusType { get; set; }

        public string ContextPointStatusTypePrettyName { get; set; }

        public ContextPoint() { }

        /// <summary>
        /// Parameter order differs from property order: the status id comes before the type id, and
        /// the status pretty name before the type pretty name, so swapped arguments compile
        /// silently.
        /// </summary>
        public ContextPoint
            (
                long contextPointId,
                string contextPointName,
                int contextPointStatusTypeId,
                int contextPointTypeId,
                int contextPointSubTypeId,
                string contextPointSubTypeName,
                string contextPointStatusTypePrettyName,
                string contextPointTypePrettyName
            )
        {
            this.ContextPointId = contextPointId;
            this.ContextPointName = contextPointName;
            // An unchecked cast: an integer with no matching member still becomes a
            // ContextPointType value.
            this.ContextPointType = (ContextPointType)contextPointTypeId;
            this.ContextPointTypePrettyName = contextPointTypePrettyName;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ContextPointSubTypeName = contextPointSubTypeName;
            this.ContextPointStatusType = (ContextPointStatusType)contextPointStatusTypeId;
            this.ContextPointStatusTypePrettyName = contextPointStatusTypePrettyName;
        }
    }
}
