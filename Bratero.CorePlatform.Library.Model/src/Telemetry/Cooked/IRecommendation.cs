using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Contract for a dosing recommendation. It shares its identity fields with IMeasurement, so
    /// MeasurementInstanceId, Tag and MeasureId can be matched across the two. Value holds a single
    /// normalized figure, and Values holds the array form. The interface is IDisposable like
    /// IMeasurement.
    /// </summary>
    public interface IRecommendation : IDisposable
    {
        /// <summary>
        /// Normalized value.
        /// </summary>
        double? Value { get; set; }

        /// <summary>
        /// Formerly known as AiN
        /// </summary>
        string Tag { get; set; }

        /// <summary>
        /// Formerly known as Id
        /// </summary>
        int Instance { get; set; }

        /// <summary>
        /// Formerly known as MeasureId
        /// </summary>
        int MeasureId { get; set; }

        /// <summary>
        /// The measurement that was taken. For example, pH or conductivity.
        /// </summary>
        int? StuiTypeId { get; set; }

        /// <summary>
        /// The unit of measure that the measurement is based on. For example mg/L
        /// </summary>
        int? StuiId { get; set; }

        /// <summary>
        /// Unique Identifier for each measurement. Formerly known as ActionCaptureAudit.Id
        /// </summary>
        long MeasurementInstanceId { get; set; }

        /// <summary>
        /// The application/system that the measurement was recorded or came from.
        /// </summary>
        int? SourceId { get; set; }

        /// <summary>
        /// True if the measurement doesn’t have a unit of measure.
        /// </summary>
        bool UnkUnit { get; set; }

        /// <summary>
        /// The application/system that the measurement was recorded or came from.
        /// </summary>
        string SourceName { get; set; }

        /// <summary>
        /// Values in an array format
        /// </summary>
        List<RecommendationValue> Values { get; set; }
    }
}
