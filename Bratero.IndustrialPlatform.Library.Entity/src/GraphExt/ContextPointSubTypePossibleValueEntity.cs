using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.GraphExt
{
    /// <summary>
    /// ContextPointSubTypePossibleValueEntity stores information about subtype values for context point.
    /// </summary>
    public class ContextPointSubTypePossibleValueEntity
    {
        /// <summary>
        /// Gets or sets PropertyId
        /// </summary>
        /// <value>
        /// PropertyId corresponds to Id of the property with possible values.
        /// </value>
        public int PropertyId { get; set; }

        /// <summary>
        /// Gets or sets ValueId
        /// </summary>
        /// <value>
        /// ValueId corresponds to Id of the value for the context point sub type.
        /// </value>
        public int ValueId { get; set; }

        /// <summary>
        /// Gets or sets ValueName
        /// </summary>
        /// <value>
        /// ValueName corresponds to Name of the possible value for the context point sub type.
        /// </value>
        public string ValueName { get; set; }

        /// <summary>
        /// Gets or sets ValueResourceName
        /// </summary>
        /// <value>
        /// ValueResourceName corresponds to Resource name for the possible value.
        /// </value>
        public string ValueResourceName { get; set; }

        /// <summary>
        /// Gets or sets ValueMin
        /// </summary>
        /// <value>
        /// ValueMin corresponds to Min range value for the possible value.
        /// </value>
        public long? ValueMin { get; set; }

        /// <summary>
        /// Gets or sets ValueMax
        /// </summary>
        /// <value>
        /// ValueMax corresponds to Max range value for possible value.
        /// </value>
        public long? ValueMax { get; set; }

        /// <summary>
        /// Gets or sets ValueUnitUsageId
        /// </summary>
        /// <value>
        /// ValueUnitUsageId corresponds to Id of the unit usage for possible value.
        /// </value>
        public int? ValueUnitUsageId { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy corresponds to Id of the user who modified possible value record.
        /// </value>
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// ModifiedOn corresponds to Datetime when possible value record was modified.
        /// </value>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets IsActive
        /// </summary>
        /// <value>
        /// IsActive tells if possible value is active or not.
        /// </value>
        [JsonIgnore]
        public bool IsActive { get; set; }

        /// <summary>
        /// Parameterless form for deserializers. IsActive is JsonIgnore, so a value read from JSON
        /// always reads as inactive until it is set explicitly.
        /// </summary>
        public ContextPointSubTypePossibleValueEntity() { }

        /// <summary>
        /// ContextPointSubTypePossibleValueEntity constructor that initializes
        /// the members of the class.
        /// </summary>
        /// <param name="propertyId"></param>
        /// <param name="valueId"></param>
        /// <param name="valueName"></param>
        /// <param name="valueResourceName"></param>
        /// <param name="valueMin"></param>
        /// <param name="valueMax"></param>
        /// <param name="valueUnitUsageId"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="isActive"></param>
        public ContextPointSubTypePossibleValueEntity(int propertyId, int valueId, string valueName, string valueResourceName,
            long? valueMin, long? valueMax, int? valueUnitUsageId, long modifiedBy, DateTime modifiedOn, bool isActive)
        {
            // ValueMin and ValueMax stay null when no range applies. Nothing checks that ValueMin
            // is at most ValueMax when both are set.
            PropertyId = propertyId;
            ValueId = valueId;
            ValueName = valueName;
            ValueResourceName = valueResourceName;
            ValueMin = valueMin;
            ValueMax = valueMax;
            // A null ValueUnitUsageId means the possible value has no unit usage attached. It is
            // passed through unchanged.
            ValueUnitUsageId = valueUnitUsageId;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsActive = isActive;
        }
    }
}
