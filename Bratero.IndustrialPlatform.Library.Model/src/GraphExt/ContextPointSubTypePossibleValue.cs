/*
 * Adds a dimensional unit to a subtype property's possible value. All constructor values go to the
 * entity base.
 */
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using Bratero.Modeling;
using Bratero.Modeling.UnitOperation;
using Bratero.CorePlatform.Library.UnitConversion;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.GraphExt
{
    public class ContextPointSubTypePossibleValue : ContextPointSubTypePossibleValueEntity
    {
        /// <summary>
        /// The type is written with its full namespace, so the property uses the unit type from the
        /// model's UnitConversion namespace whatever the using directives import. No constructor
        /// sets it, so it is null until assigned.
        /// </summary>
        public Bratero.IndustrialPlatform.Library.Model.UnitConversion.DimensionalUnit DimensionalUnit { get; set; }

        public ContextPointSubTypePossibleValue() { }

        public ContextPointSubTypePossibleValue(int propertyId, int valueId, string valueName, string valueResourceName,
            long? valueMin, long? valueMax, int? valueUnitUsageId, long modifiedBy, DateTime modifiedOn, bool isActive)
            : base(propertyId, valueId, valueName, valueResourceName, valueMin, valueMax, valueUnitUsageId, modifiedBy, modifiedOn, isActive)
        {
        }
    }
}
