/*
 * Adds a list of possible values to a context point subtype property. Every constructor argument
 * goes to the entity base in the same order.
 */
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.GraphExt
{
    public class ContextPointSubTypeProperty : ContextPointSubTypePropertyEntity
    {
        /// <summary>
        /// Not set by either constructor, so it is null until a caller fills it.
        /// </summary>
        public List<ContextPointSubTypePossibleValue> PossibleValues { get; set; }

        public ContextPointSubTypeProperty() { }

        public ContextPointSubTypeProperty(int propertyId, ContextPointType contextPointTypeId, int contextPointSubTypeId,
            string propertyName, string propertyResourceName, PropertyType propertyTypeId,
            long modifiedBy, DateTime modifiedOn, bool isActive, bool isMandatory)
            : base(propertyId, contextPointTypeId, contextPointSubTypeId, propertyName, propertyResourceName, propertyTypeId,
            modifiedBy, modifiedOn, isActive, isMandatory)
        {
        }
    }
}
