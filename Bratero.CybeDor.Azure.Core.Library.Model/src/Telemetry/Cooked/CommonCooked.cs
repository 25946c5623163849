/*
 * Holds one cooked telemetry payload: time-keyed collections of measurements, events and
 * annotations, plus an Identity block and a Metadata block, all serialized to JSON. The
 * constructor creates the Identity and Metadata objects, so the Set...Info methods can write into
 * them without null checks. Each of those methods stamps the context universe and id for one kind
 * of source and fills whatever metadata that source provides. SetControllerInfo reads Measures, so
 * assign Measures before calling it. UpdateEarlyWhenLocal folds the earliest time key of Measures
 * and Events into Identity.EarliestWhenLocal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class CommonCooked
    {
        /// <summary>
        /// Each instance gets a new random Id, so two payloads built from the same input still
        /// carry different ids.
        /// </summary>
        public CommonCooked()
        {
            Id = System.Guid.NewGuid();
            Identity = new Identity();
            Metadata = new Metadata();
        }

        [JsonProperty("id")]
        public Guid Id { get; private set; }

        [JsonProperty("ident")]
        public Identity Identity { get; private set; }

        [JsonProperty("meta")]
        public Metadata Metadata { get; private set; }

        [JsonProperty("events")]
        public TemporalCollection<List<Event>> Events { get; set; }

        [JsonProperty("annotations")]
        public TemporalCollection<List<Annotation>> Annotations { get; set; }

        /// <summary>
        /// Maps, per time key, a measurement id to its cooked value; UpdateEarlyWhenLocal scans
        /// these time keys.
        /// </summary>
        [JsonProperty("measures")]
        public TemporalCollection<Dictionary<long, CookedMeasurement>> Measures { get; set; }

        [JsonProperty("deleteBetween")]
        public DateTimeRange DeleteOldDataBetween { get; set; }

        [JsonProperty("notify")]
        public List<Notification> Notify { get; set; }

        /// <summary>
        /// Shared by every ToJson call. NullValueHandling.Ignore also applies to nested objects, so
        /// a payload with no events has no "events" key at all rather than a null one.
        /// </summary>
        private static readonly JsonSerializerSettings mSerializationSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>
        /// Attach the controller optional info
        /// </summary>
        /// <param name="info"></param>
        public void SetControllerInfo(ControllerLite info)
        {
            Identity.ContextId = info.ControllerId;
            Identity.ContextUniverse = ContextUniverse.Controller;
            Identity.ConTech = info.ConTechId;
            // The measurement universe becomes Standard only when Measures is already assigned;
            // calling this before Measures is set leaves it unchanged.
            if (Measures != null)
            {
                Identity.MeasurementUniverse = MeasurementUniverse.Standard;
            }
            Metadata.SerialNo = info.SerialNo;
            // Facility may be null; the null-conditional then leaves SoldTo and ShipTo null, and
            // ToJson omits them.
            Metadata.SoldTo = info.Facility?.SoldTo;
            Metadata.ShipTo = info.Facility?.ShipTo;
            Metadata.CustomerNameInController = info.CustomerNameInController;
            Metadata.LocationNameInController = info.LocationNameInController;
            Metadata.ModelNo = info.ModelNo;
            Metadata.SystemName = info.SystemName;
        }

        /// <summary>
        /// Attach the collector optional info
        /// </summary>
        /// <param name="info"></param>
        public void SetCollectorInfo(DataCollector info)
        {
            // Only the fields below are overwritten; values written by an earlier Set...Info call,
            // such as ConTech, stay in place.
            Identity.ContextId = info.Id;
            Identity.ContextUniverse = ContextUniverse.Collector;
            Metadata.SerialNo = info.NodeSerial;
            Metadata.ModelNo = info.NggModel;
        }

        /// <summary>
        /// Attach the tank probe optional info
        /// </summary>
        /// <param name="info"></param>
        public void SetTankInfo(Model.Inventory.TankVolumeInfo info)
        {
            Identity.ContextId = info.TankId;
            Identity.ContextUniverse = ContextUniverse.Tank;
            Metadata.SerialNo = info.TankSerial;
            Metadata.ModelNo = info.ProbeModel;
            Metadata.ProbeSerialNo = info.ProbeSerial;
            Metadata.ProductName = info.ProductName;
        }

        /// <summary>
        /// Attach the condenser optional info
        /// </summary>
        /// <param name="info"></param>
        public void SetCondenserInfo(Condenser info)
        {
            Identity.ContextId = info.ContextId;
            Identity.ContextUniverse = ContextUniverse.Condenser;
            Metadata.ModelNo = info.UnitName;
        }

        /// <summary>
        /// Attach the transmitter optional info
        /// </summary>
        /// <param name="info"></param>
        public void SetTransmitterInfo(Transmitter info)
        {
            Identity.ContextId = info.ContextId;
            Identity.ContextUniverse = ContextUniverse.Transmitter;
            // Like SetLocationInfo, this writes the measurement universe into both Identity and
            // Metadata regardless of Measures.
            Identity.MeasurementUniverse = MeasurementUniverse.Transmitter;
            Metadata.MeasurementTypeUniverse = MeasurementUniverse.Transmitter;
            Metadata.SerialNo = info.MacAddress;
        }

        /// <summary>
        /// Attach the location (as proxy group)
        /// </summary>
        public void SetLocationInfo(ContextUniverse contextUni, long contextId, MeasurementUniverse measUni, DateTime packetTime)
        {
            Identity.ContextId = contextId;
            Identity.ContextUniverse = contextUni;
            Identity.MeasurementUniverse = measUni;
            Metadata.MeasurementTypeUniverse = measUni;
        }

        /// <summary>
        /// Stringify the collected data to JSON byte array
        /// </summary>
        /// <returns></returns>
        public byte[] ToJsonBytes()
        {
            // UTF-8 bytes of the compact, non-indented JSON.
            return Encoding.UTF8.GetBytes(ToJson());
        }

        /// <summary>
        /// Stringify the collected data to JSON array
        /// </summary>
        /// <param name="indented"></param>
        /// <returns></returns>
        public string ToJson(bool indented = false)
        {
            Formatting formatting = Formatting.None;
            if (indented) formatting = Formatting.Indented;

            return JsonConvert.SerializeObject(this, formatting, mSerializationSettings);
        }

        /// <summary>
        /// Using the choices available in the dataset, figure out the 
        /// early time to set when converting back to the local time zone.
        /// </summary>
        public void UpdateEarlyWhenLocal()
        {
            // Measures is scanned before Events; the stored value only ever moves earlier, so the
            // order does not change the result.
            if (Measures != null)
            {
                this.UpdateEarlyWhenLocal(Measures.ByTime.Keys);
            }
            if (Events != null)
            {
                this.UpdateEarlyWhenLocal(Events.ByTime.Keys);
            }
        }

        private void UpdateEarlyWhenLocal(IEnumerable<DateTime> choices)
        {
            // Enumerable.Min throws InvalidOperationException on an empty sequence, so a non-null
            // collection needs at least one time key. For example, keys 10:05 and 09:58 give
            // 09:58, which replaces the stored value only if it is earlier.
            DateTime min = choices.Min();
            if (min < this.Identity.EarliestWhenLocal)
            {
                this.Identity.EarliestWhenLocal = min;
            }
        }

    }
}
