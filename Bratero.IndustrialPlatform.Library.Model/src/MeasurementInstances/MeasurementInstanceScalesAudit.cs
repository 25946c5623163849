/*
 * Model form of MeasurementInstanceScalesAuditEntity that adds no state; both constructors only
 * reach the base type.
 */
using Bratero.IndustrialPlatform.Library.Entity.MeasurementInstances;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceScalesAudit : MeasurementInstanceScalesAuditEntity
    {
        /// <summary>
        /// Relies on the base type's parameterless constructor, which lets object initializers and
        /// serializers build an instance.
        /// </summary>
        public MeasurementInstanceScalesAudit() { }

        /// <summary>
        /// Passes all eighteen arguments to the base constructor in the same order. Adding,
        /// removing or reordering a parameter on the entity constructor needs the same change here.
        /// </summary>
        public MeasurementInstanceScalesAudit(long measurementInstanceScalesAuditId,
            long measurementInstanceScaleId,
            DateTime actionDate,
            long measurementInstanceId,
            DateTime startDate,
            DateTime endDate,
            double lowValue,
            double highValue,
            double inputMin,
            double inputMax,
            double offset,
            long modifiedBy,
            DateTime modifiedOn,
            bool isNotified,
            string operation,
            bool isScaled,
            string valueUnitSubUnitName,
            string inputUnitSubUnitName) : base(measurementInstanceScalesAuditId, measurementInstanceScaleId, actionDate, measurementInstanceId, startDate, endDate, lowValue, highValue, inputMin, inputMax, offset, modifiedBy, modifiedOn, isNotified, operation, isScaled, valueUnitSubUnitName, inputUnitSubUnitName)
        {
        }
    }
}
