/*
 * Extends ContextualizationInput with settable equipment fields: the source identifier, context
 * point name, type and subtype, parent type and subtype, serial number, earliest message date,
 * ICCID, data source id and sold-to/ship-to text. It holds no logic and has no constructor of its
 * own.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class EquipmentContextualizationInput : ContextualizationInput
    {
        public string EquipmentSourceIdentifier { get; set; }
        public string EquipmentContextPointName { get; set; }
        public string EquipmentContextPointSubType { get; set; }
        public string EquipmentContextPointType { get; set; }
        public string EquipmentParentType { get; set; }
        public string EquipmentParentSubType { get; set; }
        public string SerialNumber { get; set; }
        public DateTime MessageEarliestDate { get; set; }
        /// <summary>
        /// This list stays null until a caller assigns it, because nothing in this class creates
        /// it.
        /// </summary>
        public List<long> ControllerContextPointIdsForGateway { get; set; }
        public string ICCID { get; set; }
        public long DataSourceContextPointId { get; set; }
        public string IngestionSource { get; set; }
        public string SoldToShipTo { get; set; }
    }
}
