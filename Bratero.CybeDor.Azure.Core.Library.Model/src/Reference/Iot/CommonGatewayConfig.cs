/*
 * Gateway configuration document built on ReferenceBase. It overrides the base's document type,
 * version and id prefix, and carries board, cellular, storage and time-zone values plus two nested
 * connection settings. Only the constructor holds logic: it creates the App and Platform objects
 * so that a new instance never starts with them null.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot
{
    #region Using Directives
    using System;

    using Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot;
    #endregion

    /// <summary>
    /// The common gateway configuration class.
    /// </summary>
    public class CommonGatewayConfig : ReferenceBase
    {
        protected override string DefaultDocumentType => "Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot.CgwConfig";

        protected override string DefaultVersion => "1.0.0.0";

        protected override string IdPrefix => "CommonGateway";

        public string BoardSerialNumber { get; set; }

        public string TimeZone { get; set; }

        // Cellular
        public string CellIdentifier { get; set; }

        public string Imei { get; set; }

        public string Imsi { get; set; }

        public string IpAddress { get; set; }

        public string LocalizationAreaCode { get; set; }

        public int FreeStorageNand { get; set; }

        public int FreeStorageSd { get; set; }

        public int BadBlockNand { get; set; }

        public int BadBlockSd { get; set; }

        public CgwConnectionConfig App { get; set; }

        public CgwConnectionConfig Platform { get; set; }

        public int TimeZoneId { get; set; }

        public CommonGatewayConfig()
        {
            // Both connection objects exist on a fresh instance, so callers can set their fields
            // without creating them first.
            this.App = new CgwConnectionConfig();
            this.Platform = new CgwConnectionConfig();
        }
    }
}
