/*
 * Gives a typed view over the monitor-control entries in an ingress property dictionary, covering
 * the retry count, retry source and target entities, and blob path. Each property goes through the
 * inherited GetValue and SetValue with a key made of the MonitorControl area name, a dot, and the
 * property name. The constructors only forward to IngressProperties. RetryCount is the one numeric
 * value; it is stored as text and parsed with TryParse, so unlike the other properties it never
 * throws on bad data.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class PlatformMonitorControlProperties : IngressProperties
    {
        /// <summary>
        /// Every constructor passes its arguments to the base class unchanged; this class adds no
        /// state of its own.
        /// </summary>
        public PlatformMonitorControlProperties()
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, object> attachTo) : base(attachTo)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, string> attachTo) : base(attachTo)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PlatformMonitorControlProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public int? RetryCount
        {
            get
            {
                int value;
                // TryParse returns false for a missing entry or for text that is not a whole
                // number, and the getter then yields null. For example, "2" gives 2, while "abc"
                // or an absent key gives null.
                if (int.TryParse(GetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.RetryCount}"), out value))
                {
                    return value;
                }
                return null;
            }
            set
            {
                // For a null int?, ToString returns an empty string, so clearing RetryCount stores
                // "". Because TryParse rejects "", the getter reads that back as null.
                SetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.RetryCount}", value.ToString());
            }
        }

        public string RetrySourceEntity
        {
            get
            {
                return GetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.RetrySourceEntity}");
            }
            set
            {
                // Calls ToString on the incoming string, so assigning null throws a
                // NullReferenceException. The same holds for RetryTargetEntity and BlobPath.
                SetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.RetrySourceEntity}", value.ToString());
            }
        }

        public string RetryTargetEntity
        {
            get
            {
                return GetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.RetryTargetEntity}");
            }
            set
            {
                SetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.RetryTargetEntity}", value.ToString());
            }
        }

        public string BlobPath
        {
            get
            {
                return GetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.BlobPath}");
            }
            set
            {
                SetValue($"{PlatformArea.MonitorControl}.{PlatformProperty.BlobPath}", value.ToString());
            }
        }
    }
}
