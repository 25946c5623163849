/*
 * One named configuration entry: a timestamp, a name and its XML content node.
 */
using System;
using System.Xml;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class Configs
    {
        public DateTime ts { get; set; }
        public String name { get; set; }
        public XmlNode content { get; set; }
    }
}
