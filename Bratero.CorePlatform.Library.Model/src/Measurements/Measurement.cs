#region C#.Net using directive
using System;
#endregion
#region Core System using directive
using Bratero.CorePlatform.Library.Entity.Measurements;
using Bratero.CorePlatform.Library.Model.UnitConversion;
#endregion
#region Third Party using directive
using System.Collections.Generic;
#endregion
namespace Bratero.CorePlatform.Library.Model.Measurements
{

    /// <summary>
    /// Class Measurement.
    /// </summary>
    public class Measurement : MeasurementEntity
    {
        #region Property
        /// <summary>
        /// Gets or sets the measurement unit conversions.
        /// </summary>
        /// <value>The measurement unit conversions.</value>
        public List<DimensionalSubUnit> AvailableMeasurementUnits { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Measurement"/> class.
        /// </summary>
        public Measurement()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Measurement"/> class.
        /// </summary>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="immutableName">Name of the immutable.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="description">The description.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="relatedMeasurementId">The related measurement identifier.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="needsMeasurementContext">if set to <c>true</c> [needs measurement context].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="modifiedOn">The modified on.</param>
        public Measurement(long measurementId, string? measurementName, string? immutableName, string? velrirelNumericsUnitOrSpecies, string? description, short? stuiTypeId, long? relatedMeasurementId, string? unitLabel, int? unitLabelPositionTypeId, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) :
            base(measurementId, measurementName, immutableName, velrirelNumericsUnitOrSpecies, description, stuiTypeId, relatedMeasurementId, unitLabel, unitLabelPositionTypeId, optionGroupId, needsMeasurementContext, createdBy, createdOn, modifiedBy, modifiedOn)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Measurement"/> class.
        /// </summary>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="immutableName">Name of the immutable.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="description">The description.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="relatedMeasurementId">The related measurement identifier.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="resourceName">Name of the resource.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="needsMeasurementContext">if set to <c>true</c> [needs measurement context].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="modifiedOn">The modified on.</param>
        public Measurement(long measurementId, string? measurementName, string? immutableName, string? velrirelNumericsUnitOrSpecies, string? description, short? stuiTypeId, long? relatedMeasurementId, string? unitLabel, int? unitLabelPositionTypeId, string? resourceName, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) :
            base(measurementId, measurementName, immutableName, velrirelNumericsUnitOrSpecies, description, stuiTypeId, relatedMeasurementId, unitLabel, unitLabelPositionTypeId, resourceName, optionGroupId, needsMeasurementContext, createdBy, createdOn, modifiedBy, modifiedOn)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Measurement"/> class.
        /// </summary>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="immutableName">Name of the immutable.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="description">The description.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="relatedMeasurementId">The related measurement identifier.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="needsMeasurementContext">if set to <c>true</c> [needs measurement context].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="hasCurrency">The currency flag</param>
        public Measurement(long measurementId, string? measurementName, string? immutableName, string? velrirelNumericsUnitOrSpecies, string? description, short? stuiTypeId, long? relatedMeasurementId, string? unitLabel, int? unitLabelPositionTypeId, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool? hasCurrency) :
            base(measurementId, measurementName, immutableName, velrirelNumericsUnitOrSpecies, description, stuiTypeId, relatedMeasurementId, unitLabel, unitLabelPositionTypeId, optionGroupId, needsMeasurementContext, createdBy, createdOn, modifiedBy, modifiedOn, hasCurrency)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Measurement"/> class.
        /// </summary>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="immutableName">Name of the immutable.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="description">The description.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="relatedMeasurementId">The related measurement identifier.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="resourceName">Name of the resource.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="needsMeasurementContext">if set to <c>true</c> [needs measurement context].</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="hasCurrency">The currency flag</param>
        public Measurement(long measurementId, string? measurementName, string? immutableName, string? velrirelNumericsUnitOrSpecies, string? description, short? stuiTypeId, long? relatedMeasurementId, string? unitLabel, int? unitLabelPositionTypeId, string? resourceName, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool? hasCurrency) :
            base(measurementId, measurementName, immutableName, velrirelNumericsUnitOrSpecies, description, stuiTypeId, relatedMeasurementId, unitLabel, unitLabelPositionTypeId, resourceName, optionGroupId, needsMeasurementContext, createdBy, createdOn, modifiedBy, modifiedOn, hasCurrency)
        {

        }
        #endregion
    }
}
