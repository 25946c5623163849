/*
 * Extends MeasurementLiteEntity with where and when a measurement was taken. That covers the
 * context point and its parent, the measurement instance and source, the origin and source
 * application, and an optional dated value with a symbol. The full constructor sends the
 * measurement-identity fields to the base class and keeps the location and value fields here.
 */
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.CorePlatform.Library.Entity.Measurements;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MappingLocationMeasurementDetails : MeasurementLiteEntity
    {
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public long ParentContextPointId { get; set; }
        public string ParentContextPointName { get; set; }
        public long MeasurementInstanceId { get; set; }
        public int? MeasurementSourceId { get; set; }
        public OriginType OriginType { get; set; }
        public SourceApplication SourceApplication { get; set; }
        public DateTime? MeasureDate { get; set; }
        /// <summary>
        /// Value and MeasureDate are nullable, so a location with no reading keeps both null rather
        /// than 0 or DateTime.MinValue.
        /// </summary>
        public double? Value { get; set; }
        public string Symbol { get; set; }

        /// <summary>
        /// The parameterless constructor leaves the nullable value, date and source id null, and
        /// the enums at their default members.
        /// </summary>
        public MappingLocationMeasurementDetails()
        {

        }
        /// <summary>
        /// Arguments are positional. Callers must pass the five base-class fields (measurementId
        /// through velrirelNumericsUnitOrSpecies) after value and before symbol. The base
        /// constructor runs before any assignment in this body.
        /// </summary>
        public MappingLocationMeasurementDetails(long contextPointId, string contextPointName, long parentContextPointId, string parentContextPointName, long measurementInstanceId, int? measurementSourceId, OriginType originType, SourceApplication sourceApplication, DateTime? measureDate, double? value, long measurementId, string measurementName, int? stuiId, short? stuiTypeId, string velrirelNumericsUnitOrSpecies, string symbol) : base(measurementId, measurementName, stuiId, stuiTypeId, velrirelNumericsUnitOrSpecies)
        {
            this.ContextPointId = contextPointId;
            this.ContextPointName = contextPointName;
            this.ParentContextPointId = parentContextPointId;
            this.ParentContextPointName = parentContextPointName;
            this.MeasurementInstanceId = measurementInstanceId;
            this.MeasurementSourceId = measurementSourceId;
            this.OriginType = originType;
            this.SourceApplication = sourceApplication;
            this.MeasureDate = measureDate;
            this.Value = value;
            this.Symbol = symbol;
        }
    }
}
