/*
 * Equipment context point attached to a data source. The data source id goes to the
 * DatasourceContextPoint base, and the equipment's ids, names and type labels live here. Types,
 * sub-types and parent types are stored as strings, not numeric ids. The two constructors fill
 * different subsets. One sets the name, the parent type and sub-type, and the previous data source
 * id. The other sets the source identifier instead and leaves the name and parents null and the
 * previous id 0.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class EquipmentContextPoint: DatasourceContextPoint
    {
        public long EquipmentContextPointId { get; set; }
        public string EquipmentContextPointName { get; set; }
        public string EquipmentContextPointType { get; set; }
        public string EquipmentContextPointSubType { get; set; }
        public string EquipmentContextPointParentType { get; set; }
        public string EquipmentContextPointParentSubType { get; set; }

        public string EquipmentSourceIdentifier { get; set; }
        /// <summary>
        /// Set only by the first constructor. The second constructor and the empty one leave it 0.
        /// </summary>
        public long OlddataSourceCpId { get; set; }


        public EquipmentContextPoint()
        {
        }
        /// <summary>
        /// Full overload: the last two longs are the current data source id, which goes to the
        /// base, and the previous one. Both are longs, so swapped arguments compile.
        /// </summary>
        public EquipmentContextPoint(long equipmentContextPointId, string equipmentContextPointName,
            string equipmentContextPointType, string equipmentContextPointSubType,
            string equipmentContextPointParentType, string equipmentContextPointParentSubType,
            long datasourceContextPointId,long olddataSourceCpId)
            : base(datasourceContextPointId)
        {
            EquipmentContextPointId = equipmentContextPointId;
            EquipmentContextPointName = equipmentContextPointName;
            EquipmentContextPointType = equipmentContextPointType;
            EquipmentContextPointSubType = equipmentContextPointSubType;
            EquipmentContextPointParentType = equipmentContextPointParentType;
            EquipmentContextPointParentSubType = equipmentContextPointParentSubType;
            OlddataSourceCpId = olddataSourceCpId;
        }


        /// <summary>
        /// Overload for callers that identify equipment by source identifier. It sets no name, no
        /// parent type or sub-type and no previous data source id.
        /// </summary>
        public EquipmentContextPoint(long equipmentContextPointId, string sourceIdentifier,
          string equipmentContextPointType, string equipmentContextPointSubType,  long datasourceContextPointId ) : base(datasourceContextPointId)
        {
            EquipmentContextPointId = equipmentContextPointId;
            EquipmentSourceIdentifier = sourceIdentifier;
            EquipmentContextPointType = equipmentContextPointType;
            EquipmentContextPointSubType = equipmentContextPointSubType;
         }

    }
}
