/*
 * Common shape of an equipment record: a lowercase id, a partition value, a context point id with
 * type and subtype ids, a version, type text and identifiers. Of its dates, only ReceivedDate may
 * be null.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public interface IEquipmentEntity
    {
        string id { get; set; }
        string PartitionBy { get; set; }
        long EquipmentContextPointId { get; set; }
        long EquipmentContextPointTypeId { get; set; }
        long EquipmentContextPointSubTypeId { get; set; }
        int Version { get; set; }
        string Type { get; set; }
        DateTime? ReceivedDate { get; set; }
        DateTime ModifiedOn { get; set; }
        List<Identifier> Identifiers { get; set; }
    }
}
