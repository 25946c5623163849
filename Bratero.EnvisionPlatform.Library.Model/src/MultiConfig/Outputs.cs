/*
 * Defines the outputs section of a controller configuration so that the same objects can be read
 * or written as JSON through Newtonsoft and as XML through XmlSerializer. Every member carries a
 * JsonProperty and an XmlElement with the same lowercase name, so the two formats stay in step.
 * Outputs holds one Outputheader and a list of Output entries. All values are kept as strings, so
 * any parsing or range checking happens in the code that reads them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// writes the <outputs> element.
    /// </summary>
    [XmlRoot("outputs")]
    public class Outputs
    {
        /// <summary>
        /// This is a single header object, written once in XML as an outputheader child of outputs.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("outputheader")]
        [XmlElement("outputheader")]
        public Outputheader Outputheader { get; set; }

        /// <summary>
        /// Because XmlElement is placed on a list, XmlSerializer writes each Output as its own
        /// output element directly under outputs, with no wrapping element, and an empty list
        /// writes none. For JSON, this list is read through SingleOrArrayConverter&lt;Output&gt;
        /// instead of the default list handling, so any change to that converter changes how this
        /// list is read.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("output")]
        [XmlElement("output")]
        [Newtonsoft.Json.JsonConverter(typeof(SingleOrArrayConverter<Output>))]
        public List<Output> Output { get; set; }
    }

    /// <summary>
    /// writes the <Outputheader> element.
    /// </summary>
    public class Outputheader
    {
        /// <summary>
        /// The header values are strings with no defaults. When writing, XmlSerializer leaves out
        /// the element for any header value that is null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("histfswt")]
        [XmlElement("histfswt")]
        public String Histfswt { get; set; }

        [Newtonsoft.Json.JsonProperty("histfsmintim")]
        [XmlElement("histfsmintim")]
        public String Histfsmintim { get; set; }

        [Newtonsoft.Json.JsonProperty("strtupfac")]
        [XmlElement("strtupfac")]
        public String Strtupfac { get; set; }

        [Newtonsoft.Json.JsonProperty("alrmscrn")]
        [XmlElement("alrmscrn")]
        public String Alrmscrn { get; set; }

        [Newtonsoft.Json.JsonProperty("fsper")]
        [XmlElement("fsper")]
        public String Fsper { get; set; }

        [Newtonsoft.Json.JsonProperty("invstrtup")]
        [XmlElement("invstrtup")]
        public String Invstrtup { get; set; }

        [Newtonsoft.Json.JsonProperty("manpri")]
        [XmlElement("manpri")]
        public String Manpri { get; set; }
    }

    /// <summary>
    /// writes the <output> element.
    /// </summary>
    public class Output
    {
        [Newtonsoft.Json.JsonProperty("id")]
        [XmlElement("id")]
        public String Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// IsNullable = true makes XmlSerializer write a null Units as an empty element marked
        /// xsi:nil="true" instead of leaving it out, so serialized XML keeps a units element for
        /// every output. The other null members are simply omitted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("units")]
        [XmlElement("units", IsNullable = true)]
        public string Units { get; set; }

        [Newtonsoft.Json.JsonProperty("min")]
        [XmlElement("min")]
        public string Min { get; set; }

        [Newtonsoft.Json.JsonProperty("max")]
        [XmlElement("max")]
        public string Max { get; set; }

        [Newtonsoft.Json.JsonProperty("node")]
        [XmlElement("node")]
        public string Node { get; set; }

        [Newtonsoft.Json.JsonProperty("reg")]
        [XmlElement("reg")]
        public string Reg { get; set; }

        [Newtonsoft.Json.JsonProperty("rtype")]
        [XmlElement("rtype")]
        public String Rtype { get; set; }

        [Newtonsoft.Json.JsonProperty("type")]
        [XmlElement("type")]
        public String Type { get; set; }

        [Newtonsoft.Json.JsonProperty("fmt")]
        [XmlElement("fmt")]
        public String Fmt { get; set; }

        [Newtonsoft.Json.JsonProperty("value")]
        [XmlElement("value")]
        public String Value { get; set; }

        [Newtonsoft.Json.JsonProperty("suppressmanual")]
        [XmlElement("suppressmanual")]
        public String Suppressmanual { get; set; }

        [Newtonsoft.Json.JsonProperty("toperiod")]
        [XmlElement("toperiod")]
        public String Toperiod { get; set; }

        [Newtonsoft.Json.JsonProperty("status")]
        [XmlElement("status")]
        public String Status { get; set; }

        [Newtonsoft.Json.JsonProperty("defaultfs")]
        [XmlElement("defaultfs")]
        public String Defaultfs { get; set; }

        [Newtonsoft.Json.JsonProperty("histfsduty")]
        [XmlElement("histfsduty")]
        public String Histfsduty { get; set; }

        [Newtonsoft.Json.JsonProperty("last24hrdc")]
        [XmlElement("last24hrdc")]
        public string Last24hrdc { get; set; }

        [Newtonsoft.Json.JsonProperty("last24autodc")]
        [XmlElement("last24autodc")]
        public string Last24autodc { get; set; }

        [Newtonsoft.Json.JsonProperty("totalon")]
        [XmlElement("totalon")]
        public string Totalon { get; set; }

        [Newtonsoft.Json.JsonProperty("autoon")]
        [XmlElement("autoon")]
        public string Autoon { get; set; }

        [Newtonsoft.Json.JsonProperty("autoop")]
        [XmlElement("autoop")]
        public string Autoop { get; set; }

        [Newtonsoft.Json.JsonProperty("manual")]
        [XmlElement("manual")]
        public string Manual { get; set; }

        [Newtonsoft.Json.JsonProperty("todutycycle")]
        [XmlElement("todutycycle")]
        public string Todutycycle { get; set; }

        [Newtonsoft.Json.JsonProperty("scalelo")]
        [XmlElement("scalelo")]
        public string Scalelo { get; set; }

        [Newtonsoft.Json.JsonProperty("scalehi")]
        [XmlElement("scalehi")]
        public string Scalehi { get; set; }

        [Newtonsoft.Json.JsonProperty("altname")]
        [XmlElement("altname")]
        public String Altname { get; set; }

        [Newtonsoft.Json.JsonProperty("evnum")]
        [XmlElement("evnum")]
        public String Evnum { get; set; }

        /// <summary>
        /// The attributes here are in reverse order and fully qualified. Neither serializer depends
        /// on attribute order, so this changes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("usagetype")]
        [Newtonsoft.Json.JsonProperty("usagetype")]
        public String UsageType { get; set; }
    }
}
