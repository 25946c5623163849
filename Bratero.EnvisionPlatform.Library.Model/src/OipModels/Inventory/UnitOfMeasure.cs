using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// UnitOfMeasure
    /// </summary>
    [XmlTypeAttribute("UnitofMeasure")]
    public class UnitOfMeasure
    {
        /// <summary>
        /// Initializes class
        /// </summary>
        /// <param name="uomid">the uom id</param>
        /// <param name="uom">the reading type</param>
        public UnitOfMeasure(string uomid, string uom)
        {
            // Order and UnitName stay at their defaults with this constructor.
            UOMID = uomid;
            UOM = uom;
        }

        /// <summary>
        /// Initializes class
        /// </summary>
        public UnitOfMeasure()
        {
        }

        /// <summary>
        /// gets or sets the uomid
        /// </summary>
        [XmlElement("subunit")]
        public string UOMID { get; set; }

        /// <summary>
        /// get or set order
        /// </summary>
        [XmlElement("OrderID")]
        public int Order { get; set; }

        /// <summary>
        /// gets oret the reading type
        /// </summary>
        public string UOM { get; set; }

        /// <summary>
        /// gets or sets the unitname
        /// </summary>
        public string UnitName
        {
            // Has no XML attribute, so it is serialized under its own property name.
            get;
            set;
        }
    }
}
