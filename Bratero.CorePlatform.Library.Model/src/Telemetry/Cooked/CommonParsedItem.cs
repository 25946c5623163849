/*
 * Wraps one parsed piece of telemetry data with its TelemetryForm and the context it arrived with.
 * Each constructor fills a different subset: a source mapping key with an optional DataSource and
 * controls; a source mapping key with a DataSourceContextIngestion, optionally with a file
 * message; or a TelemetryCategory alone. Any member that a constructor does not set keeps its
 * default of null.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CommonParsedItem
    {
        /// <summary>
        /// DataSource and Controls are null when the caller leaves them out.
        /// </summary>
        public CommonParsedItem(TelemetryForm TelemetryForm, object Data, string SourceMappingKey, DataSource DataSource = null, System.Collections.Generic.List<Control> Controls = null)
        {
            this.TelemetryForm = TelemetryForm;
            this.Data = Data;
            this.SourceMappingKey = SourceMappingKey;
            this.DataSource = DataSource;
            this.Controls = Controls;
        }
        public CommonParsedItem(TelemetryForm TelemetryForm, object Data, string SourceMappingKey, DataSourceContextIngestion DataSourceContextIngestion)
        {
            this.TelemetryForm = TelemetryForm;
            this.Data = Data;
            this.SourceMappingKey = SourceMappingKey;
            this.DataSourceContextIngestion = DataSourceContextIngestion;

        }

        /// <summary>
        /// This overload leaves SourceMappingKey null and sets TelemetryCategory, which none of the
        /// other constructors do.
        /// </summary>
        public CommonParsedItem(TelemetryForm TelemetryForm, object Data, TelemetryCategory TelemetryCategory)
        {
            this.TelemetryForm = TelemetryForm;
            this.Data = Data;
            this.TelemetryCategory = TelemetryCategory;
        }

        public CommonParsedItem(TelemetryForm TelemetryForm, object Data, string SourceMappingKey, DataSourceContextIngestion DataSourceContextIngestion, object filemessage)
        {
            this.TelemetryForm = TelemetryForm;
            this.Data = Data;
            this.DataSourceContextIngestion = DataSourceContextIngestion;
            this.FileMessage = filemessage;
            this.SourceMappingKey = SourceMappingKey;
        }

        public TelemetryForm TelemetryForm { get; set; }
        public object Data { get; set; }
        public string SourceMappingKey { get; set; }

        public DataSource DataSource { get; set; }

        public System.Collections.Generic.List<Control> Controls { get; set; }

        public DataSourceContextIngestion DataSourceContextIngestion { get; set; }

        public TelemetryCategory? TelemetryCategory { get; set; }

        /// <summary>
        /// FileMessage has no setter, so only the five-argument constructor can give it a value.
        /// </summary>
        public object FileMessage { get; }
    }
}
