namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System.Collections.Generic;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;
    using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;

    /// <summary>
    /// Entity for Parameter
    /// </summary>
    public class Parameter : ParameterEntity
    {
        /// <summary>
        /// Gets or sets the parameter available display name.
        /// </summary>
        public string AvailableParameterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the parameter selected display name.
        /// </summary>
        public string SelectedParameterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the parameter display name.
        /// </summary>
        public string ParameterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the parameter short display name.
        /// </summary>
        public string ShortParameterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the calculated parameter mappings.
        /// </summary>
        public IEnumerable<CalculatedParameterMapping> CalculatedParameterMappings { get; set; }

        /// <summary>
        /// Gets or sets the data category.
        /// </summary>
        public DataCategory DataCategory { get; set; }

        /// <summary>
        /// Gets or sets the dimensional usage details.
        /// </summary>
        public DimensionalUsageKey DimensionalUsageKey { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter"/> class.
        /// </summary>
        public Parameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter"/> class.
        /// </summary>
        /// <param name="parameterId">parameter identifier</param>
        /// <param name="parameterName">parameter name</param>
        /// <param name="dataCategoryId">data category identifier</param>
        /// <param name="isEnabled">true if is enabled ,false if not</param>
        /// <param name="createdBy">created by</param>
        /// <param name="createdOn">created on</param>
        /// <param name="isRecommended">true if recommended</param>
        /// <param name="parameterSortName">parameter sort name</param>
        /// <param name="modifiedOn">modified on</param>
        /// <param name="usageKey">usage key</param>
        /// <param name="stuiTypeId">stui type identifier</param>
        /// <param name="parameterShortName">parameter short name</param>
        /// <param name="availableParameterResourceKey">available parameter resource key</param>
        /// <param name="selectedParameterResourceKey">selected parameter resource key</param>
        /// <param name="parameterDisplayResourceKey">parameter display resource key</param>
        /// <param name="shortDisplayResourceKey">short displaY resource key</param>
        /// <param name="isLocationParameter">true if location parameter</param>
        /// <param name="isUnitOpParameter">true if UnitOP parameter</param>
        /// <param name="isSamplePointParameter">true if sample point parameter</param>
        /// <param name="formula">formula</param>
        /// <param name="defaultUomId">default UOM identifier</param>
        /// <param name="dataType">data type</param>
        /// <param name="optionGroupId">option group identifier</param>
        public Parameter(
            int parameterId,
            string parameterName,
            int dataCategoryId,
            bool isEnabled,
            int createdBy,
            System.DateTime createdOn,
            bool isRecommended,
            string parameterSortName,
            System.DateTime? modifiedOn,
            string usageKey,
            short? stuiTypeId,
            string parameterShortName,
            string availableParameterResourceKey,
            string selectedParameterResourceKey,
            string parameterDisplayResourceKey,
            string shortDisplayResourceKey,
            bool? isLocationParameter,
            bool? isUnitOpParameter,
            bool? isSamplePointParameter,
            string formula,
            int? defaultUomId,
            int dataType,
            int optionGroupId) : 
                base(
                    parameterId,
                    parameterName,
                    dataCategoryId,
                    isEnabled,
                    createdBy,
                    createdOn,
                    isRecommended,
                    parameterSortName,
                    modifiedOn,
                    usageKey,
                    stuiTypeId,
                    parameterShortName,
                    availableParameterResourceKey,
                    selectedParameterResourceKey,
                    parameterDisplayResourceKey,
                    shortDisplayResourceKey,
                    isLocationParameter,
                    isUnitOpParameter,
                    isSamplePointParameter,
                    formula,
                    defaultUomId,
                    dataType,
                    optionGroupId)
        {
            // Assigning available parameter resource key if it is not empty, otherwise assigning the parameter sort name if it is not empty, otherwise assigning parameter name to available display name
            this.AvailableParameterDisplayName = string.IsNullOrWhiteSpace(base.AvailableParameterResourceKey) 
                                                    ? (string.IsNullOrWhiteSpace(base.ParameterSortName) ? base.ParameterName : base.ParameterSortName) // Assigning parameter sort name or parameter name to available display name
                                                    : Resources.ResourceManager.GetString(base.AvailableParameterResourceKey); // Assigning available parameter resource key 
            
            // Assigning selected parameter resource key if it is not empty, otherwise assigning the parameter name to selected display name
            this.SelectedParameterDisplayName = string.IsNullOrWhiteSpace(base.SelectedParameterResourceKey) ? base.ParameterName : Resources.ResourceManager.GetString(base.SelectedParameterResourceKey);
            
            // Assigning parameter display resource key if it is not empty, otherwise assigning the parameter name
            this.ParameterDisplayName = string.IsNullOrWhiteSpace(base.ParameterDisplayResourceKey) ? base.ParameterName : Resources.ResourceManager.GetString(base.ParameterDisplayResourceKey);
            
            // Assigning short display resource key if not empty, otherwise assigning the parameter short name if it is not empty, otherwise assigning parameter name to short display name
            this.ShortParameterDisplayName = string.IsNullOrWhiteSpace(base.ShortDisplayResourceKey) ? (string.IsNullOrWhiteSpace(base.ParameterShortName) ? base.ParameterName : base.ParameterShortName) : Resources.ResourceManager.GetString(base.ShortDisplayResourceKey);
        }
    }
}
