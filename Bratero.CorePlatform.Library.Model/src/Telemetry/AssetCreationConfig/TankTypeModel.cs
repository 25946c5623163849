/*
 * Tank type master data: an id and name, optional value, property and subtype ids, and a list of
 * SAPMaterialCode entries that each hold one code string. TankTypeModelList wraps a list of these
 * entries.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class TankTypeModel
    {
        public long TankTypeId { get; set; }
        public string TankTypeName { get; set; }
        public long? ValueId { get; set; }
        public long? PropertyId { get; set; }
        public long? ContextPointSubTypeId {get; set; }
        public List<SAPMaterialCode> SAPMaterialCode { get; set; }
    }
    public class SAPMaterialCode
    {
        public string code { get; set; }
    }

    public class TankTypeModelList
    {
        public List<TankTypeModel> TankTypeMasterList { get; set; }
    }
}
