/*
 * Plain data shapes describing which measurement, unit and classification a limit definition
 * applies to for an asset subtype, with display names beside the ids, mapping locations, and
 * conditions by source type. Nothing here validates or fills them.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Limits
{
    public class Definition
    {
        public string DefinitionId { get; set; }
        public int ServiceTypeId { get; set; }
        public int AssetSubTypeId { get; set; }
        public string AssetSubTypeName { get; set; }

        /// <summary>
        /// Typed int here, while the limit constructors take measurementId as long, so copying a
        /// limit's id into a definition needs an explicit narrowing cast.
        /// </summary>
        public int MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        public int? AssetClassificationId { get; set; }

        public string AssetClassificationName { get; set; }
        public int? StuiTypeId { get; set; }
        /// <summary>
        /// A list of ids beside a single nullable StuiTypeId; like every list property in this
        /// file, it stays null until assigned.
        /// </summary>
        public List<int> StuiId { get; set; }
        public string EntryUnit { get; set; }
        /// <summary>
        /// Only used in case of differential pressure
        /// </summary>
        public string EntrySubunit { get; set; }

        public string DisplayName { get; set; }

        public string PropertyKey { get; set; }

        public List<MappingLocation> MappingLocations { get; set; }

        public List<Condition> Conditions { get; set; }

        /// <summary>
        /// AssetTag or DocumentSubType typeId being passed to drive lookup tables
        /// </summary>
        public int? DocumentSubTypeId { get; set; }
        public string DocumentSubTypeName {get; set;}
        public int SystemTypeId { get; set; }
        public int SystemSubTypeId { get; set; }
    }

    public class Condition
    {
        public string SourceType { get; set; }

        /// <summary>
        /// Null until set, so readers must handle both a null list and an empty one.
        /// </summary>
        public List<string> DataSourceGroup { get; set; }
    }
}
