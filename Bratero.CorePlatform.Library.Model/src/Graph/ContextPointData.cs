/*
 * Holds telemetry for context points as three independently settable lists: message data,
 * port-level asset data and offline spans; disposal only records that it happened.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Entity.Telemetry;


namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ContextPointData : IDisposable
    {
        private bool DisposedValue;

        public List<ContextPointMessageData> ContextPointMessageData { get; set; }

        public List<ContextPointPortLevelData> ContextPointPortAssetLevelData { get; set; }

        public List<Span> ContextPointOfflineSpans { get; set; }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls find the flag already set and do nothing; the lists stay as they are.
            if (!this.DisposedValue)
            {
                this.DisposedValue = true;
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
