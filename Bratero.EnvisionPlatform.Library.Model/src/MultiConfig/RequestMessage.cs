/*
 * Message object for one configurator request. It records who asked, which controller and site the
 * request concerns, and how to reach the controller by address and port. It also carries a list of
 * named XML configuration contents as ControllerConfig entries.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.MultiConfig;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Lite configurator request message object placed in listener queue
    /// </summary>
    public class RequestMessage
    {
        public int UserId { get; set; }
        public Guid RequestGuid { get; set; }
        public LiteConfigRequestType Type { get; set; }
        public string SerialNumber { get; set; }
        public string ModelNumber { get; set; }
        public string SystemName { get; set; }
        public LiteConfigurator.ControllerType ControllerTechnology { get; set; }
        public int ControllerId { get; set; }
        public string ShipTo { get; set; }
        public string SoldTo { get; set; }
        public string IpAddress { get; set; }
        /// <summary>
        /// Port is held as a string, so any numeric parsing happens where the message is consumed.
        /// </summary>
        public string Port { get; set; }
        /// <summary>
        /// this will contain the XML contents
        /// </summary>
        public List<ControllerConfig> controllerConfigs { get; set; }
        public bool IsIpAddressChangeRequest { get; set; }
    }

    /// <summary>
    /// Each entry pairs a name with its raw XML text; nothing here checks that the text is well
    /// formed.
    /// </summary>
    public class ControllerConfig
    {
        public string XmlName { get; set; }
        public string XmlContent { get; set; }

    }
}
