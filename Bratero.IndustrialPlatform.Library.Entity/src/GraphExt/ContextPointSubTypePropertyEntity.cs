/*
 * Defines one property allowed on a context-point type and subtype, with its name, resource name,
 * value type and a mandatory flag. The constructor copies every value, and it receives the type
 * and value type already as ContextPointType and PropertyType enums rather than integers.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.GraphExt
{
    public class ContextPointSubTypePropertyEntity
    {
        public int PropertyId { get; set; }

        public ContextPointType ContextPointTypeId { get; set; }

        /// <summary>
        /// A plain integer rather than an enum, unlike ContextPointTypeId.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        public string PropertyName { get; set; }

        public string PropertyResourceName { get; set; }

        public PropertyType PropertyTypeId { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips ModifiedBy, ModifiedOn and IsActive when serialising and leaves
        /// them at their defaults when deserialising, so JSON consumers see only the definition
        /// fields and IsMandatory.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public long ModifiedBy { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsActive { get; set; }
        public bool IsMandatory { get; set; }

        public ContextPointSubTypePropertyEntity()
        {
        }

        public ContextPointSubTypePropertyEntity(int propertyId, ContextPointType contextPointTypeId, int contextPointSubTypeId, string propertyName, string propertyResourceName, PropertyType propertyTypeId, long modifiedBy, DateTime modifiedOn, bool isActive, bool isMandatory)
        {
            PropertyId = propertyId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            PropertyName = propertyName;
            PropertyResourceName = propertyResourceName;
            PropertyTypeId = propertyTypeId;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsActive = isActive;
            IsMandatory = isMandatory;
        }
    }
}
