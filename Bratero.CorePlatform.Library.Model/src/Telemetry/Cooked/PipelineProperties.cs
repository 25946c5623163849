/*
 * Gives a typed view over the pipeline entries in an ingress property dictionary. Each property
 * reads and writes, through the GetValue and SetValue inherited from IngressProperties, one string
 * entry whose key is the Pipeline area name, a dot, and the property name. The constructors only
 * forward their arguments to the base class, which takes the dictionary to attach to and,
 * optionally, a source to copy from along with the skipEmpty flag. TelemetryCategory is kept as
 * text and parsed back on every read.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class PipelineProperties : IngressProperties
    {
        /// <summary>
        /// Every constructor passes its arguments to IngressProperties unchanged; this class adds
        /// no state of its own.
        /// </summary>
        public PipelineProperties()
        {
        }
        public PipelineProperties(IDictionary<string, object> attachTo) : base(attachTo)
        {
        }
        public PipelineProperties(IDictionary<string, string> attachTo) : base(attachTo)
        {
        }
        public PipelineProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PipelineProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PipelineProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PipelineProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PipelineProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public PipelineProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty)
        {
        }
        public string Recipe
        {
            // Reads the entry as stored. Unlike the setters below, the Recipe setter passes value
            // straight through, so it does not call ToString on null.
            get
            {
                return GetValue($"{PlatformArea.Pipeline}.{PlatformProperty.Recipe}");
            }
            set
            {
                SetValue($"{PlatformArea.Pipeline}.{PlatformProperty.Recipe}", value);
            }
        }
        public string CurrentStep
        {
            get
            {
                return GetValue($"{PlatformArea.Pipeline}.{PlatformProperty.CurrentStep}");
            }
            set
            {
                // Calls ToString on the incoming string, so assigning null throws a
                // NullReferenceException before SetValue runs.
                SetValue($"{PlatformArea.Pipeline}.{PlatformProperty.CurrentStep}", value.ToString());
            }
        }

        public int TelemetryCategory
        {
            get
            {
                // Uses int.Parse, so a missing entry throws ArgumentNullException and non-numeric
                // text throws FormatException. For example, a stored "3" reads back as 3.
                return int.Parse(GetValue($"{PlatformArea.Pipeline}.{PlatformProperty.TelemetryCategory}"));
            }
            set
            {
                // Stores the number as text, so the value 3 is written as "3". That is the form
                // the getter parses.
                SetValue($"{PlatformArea.Pipeline}.{PlatformProperty.TelemetryCategory}", value.ToString());
            }
        }

        public string DataSourceContextIngestion
        {
            get
            {
                return GetValue($"{PlatformArea.Pipeline}.{PlatformProperty.DataSourceContextIngestion}");
            }
            set
            {
                SetValue($"{PlatformArea.Pipeline}.{PlatformProperty.DataSourceContextIngestion}", value.ToString());
            }
        }
    }
}
