namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using System.Collections.Generic;
    using Bratero.CorePlatform.Library.Entity.Measurements;

    /// <summary>  
    /// Class for Measurement Lite.  
    /// </summary>  
    /// <seealso cref="Bratero.CorePlatform.Library.Entity.Measurements.MeasurementLiteEntity" />  
    public class MeasurementLite : MeasurementLiteEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is calculated measurement.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is calculated measurement; otherwise, <c>false</c>.
        /// </value>
        public bool IsCalculatedMeasurement { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is recommended.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is recommended; otherwise, <c>false</c>.
        /// </value>
        public bool IsRecommended { get; set; }

        /// <summary>
        /// Gets or sets the applicable context point types.
        /// </summary>
        /// <value>
        /// The applicable context point types.
        /// </value>
        public List<int> ApplicableContextPointTypes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has currency.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has currency; otherwise, <c>false</c>.
        /// </value>
        public bool? HasCurrency { get; set; }
        /// <summary>
        /// Passes every argument straight to the base entity. IsCalculatedMeasurement,
        /// IsRecommended, ApplicableContextPointTypes and HasCurrency keep their defaults (false,
        /// false, null, null).
        /// </summary>
        public MeasurementLite(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, bool needsMeasurementContext)
            : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, needsMeasurementContext)
        {
        }

        /// <summary>
        /// Parameterless constructor for object binding. Every property keeps its default until it
        /// is assigned.
        /// </summary>
        public MeasurementLite()
        {
        }

        /// <summary>
        /// Same as the first constructor, but also passes stuiId to the base entity. OptionGroupId
        /// and HasCurrency stay unset.
        /// </summary>
        public MeasurementLite(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, int? stuiId, bool needsMeasurementContext)
            : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, stuiId, needsMeasurementContext)
        {
        }
        /// <summary>
        /// The base constructor does not accept an option group, so OptionGroupId is assigned here
        /// after the base has run.
        /// </summary>
        public MeasurementLite(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, int? stuiId, bool needsMeasurementContext, int? optionGroupId)
        : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, stuiId, needsMeasurementContext)
        {
            // Null is kept as given, meaning no option group.
            this.OptionGroupId = optionGroupId;
        }

        /// <summary>
        /// HasCurrency is nullable. Passing null keeps the "not known" state, which is separate
        /// from an explicit false.
        /// </summary>
        public MeasurementLite(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, int? stuiId, bool needsMeasurementContext, bool? hasCurrency)
        : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, stuiId, needsMeasurementContext)
        {
            // Only this overload and the next one set HasCurrency. Every other constructor leaves
            // it null.
            this.HasCurrency = hasCurrency;
        }

        /// <summary>
        /// Combines the two overloads above: the option group and the currency flag are both set
        /// after the base constructor has run.
        /// </summary>
        public MeasurementLite(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, int? stuiId, bool needsMeasurementContext, int? optionGroupId, bool? hasCurrency)
        : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, stuiId, needsMeasurementContext)
        {
            // Assigned here because the base constructor takes no option group argument.
            this.OptionGroupId = optionGroupId;
            // Null is stored as given and is not converted to false.
            this.HasCurrency = hasCurrency;
        }
    }
}
