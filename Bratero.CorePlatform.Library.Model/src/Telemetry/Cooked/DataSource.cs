/*
 * Describes the source device behind cooked telemetry: serial and model numbers, customer and site
 * strings, firmware versions, asset and port types, and nested Maintenance and Communication
 * objects. Every member has EmitDefaultValue = false, so unset values are omitted from the
 * serialized form.
 */
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class DataSource 
    {
        [DataMember(EmitDefaultValue = false)]
        public string SerialNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ModelNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SoldTo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ShipTo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Customer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DataSourceName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Location { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ProbeFirmware { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ArrowFirmware { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MultiProbeFirmware { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ProductTable { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string EmailFrequency { get; set; }

        /// <summary>
        /// This is a non-nullable long whose default is 0. With EmitDefaultValue = false, an
        /// AssetTypeId of 0 is omitted and reads back as 0, so a real id of 0 cannot be told apart
        /// from an unset one. PortTypeId behaves the same way.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public long AssetTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AssetTypeName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long PortTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PortTypeName { get; set; }

        /// <summary>
        /// Nullable, unlike the long ids above: null is omitted, but 0 is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? PotentialAssetType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Maintenance Maintenance { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Communication Communication { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string UOM { get; set; }



    }


}
