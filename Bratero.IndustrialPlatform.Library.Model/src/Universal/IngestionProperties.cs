/*
 * Holds the metadata that travels with an ingested message and flattens it into a string-keyed
 * dictionary for transport.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Universal
{
    public class IngestionProperties
    {
        public string DataSource { get; set; }
        public string TelemetryForm { get; set; }
        public string MessageType { get; set; }
        public string ControllerPlatform { get; set; }
        public string DataDestination { get; set; }
        public string AccountId { get; set; }
        public string DeviceId { get; set; }
        public string serialNumber { get; set; }
        public string ModelNo { get; set; }
        public string OriginGuid { get; set; }
        public string Filename { get; set; }
        /// <summary>
        /// Writes eleven entries and overwrites any existing keys with the same names. A null
        /// destination throws. SerialNumber is read from the lowercase serialNumber property.
        /// </summary>
        public void CopyTo(IDictionary<string, Object> destination)
        {
            destination["AccountId"] = AccountId;
            destination["ControllerPlatform"] = ControllerPlatform;
            destination["DataDestination"] = DataDestination;
            destination["DataSource"] = DataSource;
            destination["DeviceId"] = DeviceId;
            destination["MessageType"] = MessageType;
            destination["ModelNo"] = ModelNo;
            destination["OriginGuid"] = OriginGuid;
            destination["SerialNumber"] = serialNumber;
            destination["TelemetryForm"] = TelemetryForm;
            // Filename gets a newly generated GUID followed by .json on every call, so two calls
            // on the same object yield different names.
            destination["Filename"] = (Guid.NewGuid().ToString() + ".json");
        }
    }
}
