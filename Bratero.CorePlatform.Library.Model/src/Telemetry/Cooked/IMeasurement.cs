using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Contract for one field measurement. Value holds numeric readings and ValueText holds string
    /// readings. IsScaled is marked DataMember with EmitDefaultValue false, so DataContract
    /// serializers omit it when it is false, and readers must treat a missing IsScaled as false.
    /// The interface extends IDisposable, so holders of an instance are responsible for disposing
    /// it. SkipStorage keeps a value out of persistence, and IsDeleted marks a soft delete rather
    /// than a removal.
    /// </summary>
    public interface IMeasurement : IDisposable
    {
        /// <summary>
        /// Normalized value.
        /// </summary>
        double? Value { get; set; }

        /// <summary>
        /// Normalized value for native column for string based value.
        /// </summary>
        string ValueText { get; set; }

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
        /// Often contains the original RAW value sample from the fieldbus. 
        /// If the native value was a non-modified Float, Double or a String, the value will be placed in the V field. 
        /// For other data types it is only placed in t field. 
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// The measurement that was taken. For example, pH or conductivity.
        /// </summary>
        int? StuiTypeId { get; set; }

        /// <summary>
        /// The unit of measure that the measurement is based on. For example mg/L
        /// </summary>
        int? StuiId { get; set; }

        /// <summary>
        /// The application/system that the measurement was recorded or came from.
        /// </summary>
        string Source { get; set; }

        /// <summary>
        /// True if the measurement doesn’t have a unit of measure.
        /// </summary>
        bool UnkUnit { get; set; }

        /// <summary>
        /// Comments added by the user that the measurement was recorded.
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// A note (details?) about the measurement.
        /// </summary>
        string Desc { get; set; }

        /// <summary>
        /// The sample-collection id.
        /// </summary>
        int? ScId { get; set; }

        /// <summary>
        /// Unique Identifier for each measurement. Formerly known as ActionCaptureAudit.Id
        /// </summary>
        long MeasurementInstanceId { get; set; }

        /// <summary>
        /// The application/system that the measurement was recorded or came from.
        /// </summary>
        int? SourceId { get; set; }

        /// <summary>
        /// The application/system that the measurement was recorded or came from.
        /// </summary>
        string SourceName { get; set; }

        /// <summary>
        /// Was the value that was measured converted to US units?
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        bool IsScaled { get; set; }

        /// <summary>
        /// Additional optional data that Enterprise apps populate in this struct prior to storing.
        /// </summary>
        AdditionalData additionalData { get; set; }

        /// <summary>
        /// User object associated with this measurement
        /// </summary>
        UserLight User { get; set; }

        /// <summary>
        /// Needs UoM conversions done based on user preferences before persisting to LRL db.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// Value will not be recorded in any data storage like Storage Queue or LRL.
        /// </summary>
        bool SkipStorage { get; set; }

        /// <summary>
        /// Is calaculated recommendation value?
        /// </summary>
        bool IsCalc { get; set; }

        /// <summary>
        /// Different origin of the measurement based on the scenarios and the measurement management implementation.
        /// </summary>
        OriginType OriginType { get; set; }

        /// <summary>
        /// Source application that has generated the measurement.
        /// </summary>
        SourceApplication SourceApplication { get; set; }
        /// <summary>
        /// Soft delete.
        /// </summary>
        bool IsDeleted { get; set; }
    }
}
