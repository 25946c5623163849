/*
 * Models a raw message: a main record with a message type, a device id, an epoch-based timestamp
 * and a list of events. Each event carries up to four optional readings, input and event codes,
 * Rssi, counters and a MAC address. On both types, UtcTime is recomputed from the stored number
 * through ToDateTimeFromUnixEpoch on each read, and only the event's version is excluded from
 * JSON.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.IndustrialPlatform.Library.Base.Telemetry;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Wfi
{
    public class CgwAppEvent
    {
        public float? DataOne { get; set; }
        public float? DataTwo { get; set; }
        public float? DataThree { get; set; }
        public float? DataFour { get; set; }
        public CgwAppInputType InputId { get; set; }
        public float Rssi { get; set; }
        public long ElapsedTime { get; set; }
        public long EventId { get; set; }
        public CgwAppEventCode EventCode { get; set; }
        public int SubEventCode { get; set; }
        public string MacAddress { get; set; }
        public int CommissionedSensorId { get; set; }
        public long InputCounter { get; set; }
        public long DateTimeUTC { get; set; }
        [JsonIgnore]
        public DateTime UtcTime => DateTimeUTC.ToDateTimeFromUnixEpoch();
        /// <summary>
        /// Recomputed through GetNormalMac on each read; it has no setter, so deserialising never
        /// writes it.
        /// </summary>
        public string UnhackMac => MacAddress.GetNormalMac();
    }

    public class CgwAppRawMain
    {
        public List<CgwAppEvent> Events { get; set; }
        public string MessageType { get; set; }
        public string DeviceId { get; set; }
        public long DateTimeutc { get; set; }
        public DateTime UtcTime => DateTimeutc.ToDateTimeFromUnixEpoch();
    }
}
