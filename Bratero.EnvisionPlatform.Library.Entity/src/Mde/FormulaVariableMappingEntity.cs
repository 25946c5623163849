/*
 * Pairs a variable name with two parameter entry ids (ParameterEntryId and
 * MappedParameterEntryId), plus a version number, an enable flag and audit fields, all copied
 * unchanged by the full constructor.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding FormulaVariableMapping details.
    /// </summary>
    public class FormulaVariableMappingEntity
    {
        public int FormulaVariableMappingId { get; set; }

        public int ParameterEntryId { get; set; }

        public string VariableName { get; set; }

        public int MappedParameterEntryId { get; set; }

        /// <summary>
        /// A plain int; nothing here increments it or compares versions.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Spelled IsEnable here, unlike the IsEnabled of the sibling entities, so any code that
        /// maps by property name must use this exact name.
        /// </summary>
        public bool IsEnable { get; set; }

        public int CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public FormulaVariableMappingEntity()
        {
        }

        /// <summary>
        /// Of the two timestamps, only ModifiedOn is nullable; CreatedOn reads DateTime.MinValue if
        /// never set.
        /// </summary>
        public FormulaVariableMappingEntity(int formulaVariableMappingId, int parameterEntryId, string variableName, int mappedParameterEntryId, int version, bool isEnable, int createdBy, DateTime createdOn, DateTime? modifiedOn)
        {
            FormulaVariableMappingId = formulaVariableMappingId;
            ParameterEntryId = parameterEntryId;
            VariableName = variableName;
            MappedParameterEntryId = mappedParameterEntryId;
            Version = version;
            IsEnable = isEnable;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
