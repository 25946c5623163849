using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// One telemetry reading with its source identity, parent relations and gateway links. Dispose
    /// only sets a flag and releases nothing.
    /// </summary>
    public class ContextualizationInput : IDisposable
    {
        /// <summary> DataSource Identifier. Ex-  '{"id":106945,"name":"dm-706"}' OR '{"id":111914,"name":"testagg1tag1"}'. </summary>
        public string DataSourceIdentifier { get; set; }

        /// <summary> DataSource ContextPoint Name.Ex-  '555105380' OR 'testagg1tag1'. </summary>
        public string DataSourceContextPointName { get; set; }

        /// <summary> DataSource Context point type.Ex - DISPENSER OR LINE </summary>
        public string ContextPointType { get; set; }

        /// <summary> DataSource ContextPoint SubType. Ex - EQUIPMENT, ANALOGTAG.</summary>
        public string ContextPointSubType { get; set; }

        /// <summary> DataSource Parent ContextPoint Type. Ex - 'DISPENSER' for analog tag, 'GATEWAY' for dispensers</summary>
        public string DataSourceParentType { get; set; }

        /// <summary> DataSource Parent ContextPoint SubType. Ex -N/A for analog tag, 'GATEWAY' for dispenser </summary>       
        public string DataSourceParentSubType { get; set; }

        /// <summary>Value is the Analog tag value.</summary>
        public string Value { get; set; }

        public string SerialNumber { get; set; }

        /// <summary> 0 - Historic, 1 - Transient </summary>
        public int TelemetryCategory { get; set; }

        /// <summary> Earliest date/time received from messages required for alert evaluation. </summary>
        public DateTime MessageEarliestDate { get; set; }

        public int DataSourceParentContextPointId { get; set; }


        /// <summary>
        /// This list is never created here, so it stays null until a caller assigns it.
        /// </summary>
        public List<long> ControllerContextPointIdsForGateway { get; set; }

        public long GatewayContextPointId { get; set; }

        public string ICCID { get; set; }

        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put clean-up code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // This keeps the standard pattern intact if a subclass adds a finalizer.
            GC.SuppressFinalize(this);
        }
    }
}
