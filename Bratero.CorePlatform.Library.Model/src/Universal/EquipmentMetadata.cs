/*
 * Describes one equipment context point with its type and subtype ids, a list of identifiers, and
 * modified and effective dates.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class EquipmentMetadata
    {
        public string id { get; set;} 
        public string PartitionBy { get; set;}
        public long EquipmentContextPointId {get; set;}

        public long ContextPointTypeId {get; set;}
        public long ContextPointSubTypeId {get; set;}   
        public string Type { get; set; }
        /// <summary>
        /// default! assigns null while silencing the nullable warning, so Identifiers stays null
        /// until set.
        /// </summary>
        public List<Identifier> Identifiers {get; set;} = default!;
        public System.DateTime ModifiedOn { get; set; }
        
        public System.DateTime EffectiveDate { get; set; }

        /// <summary>
        /// New instances start at version 1 rather than 0.
        /// </summary>
        public int Version { get; set;} = 1;
    }
}
