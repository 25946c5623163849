using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the calculation configuration model.
    /// </summary>
    public class CalculationConfiguration
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>
        /// The Id.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the port id.
        /// </summary>
        /// <value>
        /// The port id.
        /// </value>
        public long PortId { get; set; }

        /// <summary>
        /// Gets or sets the name of the calculation.
        /// </summary>
        /// <value>
        /// The name of the calculation.
        /// </value>
        public string CalculationName { get; set; }

        /// <summary>
        /// Gets or sets the name of the immutable calculation resource.
        /// </summary>
        /// <value>
        /// The name of the immutable calculation resource.
        /// </value>
        public string ImmutableCalculationResourceName { get; set; }

        /// <summary>
        /// Gets or sets the calculation type id.
        /// </summary>
        /// <value>
        /// The calculation type id.
        /// </value>
        public CalculationType CalculationTypeId { get; set; }

        /// <summary>
        /// Gets or sets the calculation measurement id.
        /// </summary>
        /// <value>
        /// The calculation measurement id.
        /// </value>
        public long CalculationMeasurementId { get; set; }

        /// <summary>
        /// Typed as short, unlike the int CalculationStuiId below.
        /// </summary>
        public short CalculationStuiTypeId{get;set;}

        /// <summary>
        /// Gets or sets the calculation STUI Id.
        /// </summary>
        /// <value>
        /// The calculation STUI Id.
        /// </value>
        public int CalculationStuiId { get; set; }

        
        /// <summary>
        /// Gets or sets the applicable service type ids.
        /// </summary>
        /// <value>
        /// The applicable service type ids.
        /// </value>
        public List<ServiceType> ApplicableServiceTypeIds { get; set; }

        /// <summary>
        /// Gets or sets the applicable context point types.
        /// </summary>
        /// <value>
        /// The applicable context point types.
        /// </value>
        public List<ContextPointSubType> ApplicableContextPointTypes { get; set; }

        /// <summary>
        /// Gets or sets the formula type id.
        /// </summary>
        /// <value>
        /// The formula type id.
        /// </value>
        public FormulaType FormulaTypeId { get; set; }

        /// <summary>
        /// Gets or sets the formula.
        /// </summary>
        /// <value>
        /// The formula.
        /// </value>
        public string Formula { get; set; }

        /// <summary>
        /// Gets or sets the name of the formula friendly.
        /// </summary>
        /// <value>
        /// The name of the formula friendly.
        /// </value>
        public string FormulaFriendlyName { get; set; }
        /// <summary>
        /// The input groups, the incoming instance, the configured flag and the measurement source
        /// have no summaries; IsConfigured defaults to false.
        /// </summary>
        public List<InputGroup> InputGroups { get; set; }
        public string IncomingInstance { get; set; }
        public bool  IsConfigured { get; set; }
        public string MeasurementSource { get; set; }
    }
}
