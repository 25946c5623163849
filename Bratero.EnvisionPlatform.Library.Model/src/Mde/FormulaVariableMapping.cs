namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for FormulaVariableMapping
    /// </summary>
    public class FormulaVariableMapping : FormulaVariableMappingEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public FormulaVariableMapping()
        {
        }

        /// <summary>
        /// To instantiate entity for FormulaVariableMapping
        /// </summary>
        /// <param name="formulaVariableMappingId">
        /// The Formula Variable Mapping Id
        /// </param>
        /// <param name="parameterEntryId">
        /// The Parameter Entry Id
        /// </param>
        /// <param name="variableName">
        /// The Variable Name
        /// </param>
        /// <param name="mappedParameterEntryId">
        /// The Mapped Parameter Entry Id
        /// </param>
        /// <param name="version">
        /// The version of the page
        /// </param>
        /// <param name="IsEnable">
        /// Flag to get whether it is enabled or not
        /// </param>
        /// <param name="createdBy">
        /// The User Id of the user created the mapped variables
        /// </param>
        /// <param name="createdOn">
        /// The created date
        /// </param>
        /// <param name="modifiedOn">
        /// The modified date
        /// </param>
        public FormulaVariableMapping(int formulaVariableMappingId, int parameterEntryId, string variableName, int mappedParameterEntryId, int version, bool IsEnable, int createdBy, DateTime createdOn, DateTime? modifiedOn) 
            : base(formulaVariableMappingId, parameterEntryId, variableName, mappedParameterEntryId, version, IsEnable, createdBy, createdOn, modifiedOn)
        {
        }
    }
}
