using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Tco;
using System;
using System.Collections.Generic;


namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// Records the project version an added usage log was copied from and the one it was copied to.
    /// </summary>
    public class TcoAdditionalUsageLogDetails
    {
        /// <summary>
        /// Gets or sets the source project version identifier.
        /// </summary>
        /// <value>
        /// The source project version identifier.
        /// </value>
        public Guid SourceProjectVersionId { get; set; }
        /// <summary>
        /// Gets or sets the target project version identifier.
        /// </summary>
        /// <value>
        /// The target project version identifier.
        /// </value>
        public Guid TargetProjectVersionId { get; set; }

        /// <summary>
        /// The parameterless constructor leaves both identifiers as Guid.Empty until they are
        /// assigned.
        /// </summary>
        public TcoAdditionalUsageLogDetails() 
        {

        }

        public TcoAdditionalUsageLogDetails(Guid sourceProjectVersionId, Guid targetProjectVersionId)
        {
            SourceProjectVersionId = sourceProjectVersionId;
            TargetProjectVersionId = targetProjectVersionId;
        }
    }

    /// <summary>
    /// Describes a cost calculation by its code location, function, calculation type and named
    /// input and output parameters.
    /// </summary>
    public class TcoCalculation
    {
        /// <summary>
        /// Gets or sets the assembly path.
        /// </summary>
        /// <value>
        /// The assembly path.
        /// </value>
        public string AssemblyPath { get; set; }

        /// <summary>
        /// Gets or sets the name of the assembly class.
        /// </summary>
        /// <value>
        /// The name of the assembly class.
        /// </value>
        public string AssemblyClass { get; set; }
        /// <summary>
        /// Gets or sets the name of the function.
        /// </summary>
        /// <value>
        /// The name of the function.
        /// </value>
        public string FunctionaName { get; set; }
        /// <summary>
        /// Gets or sets the type of the calculation.
        /// </summary>
        /// <value>
        /// The type of the calculation.
        /// </value>
        public TcoCalculationType CalculationType { get; set; }
        /// <summary>
        /// Gets or sets the input parameters.
        /// </summary>
        /// <value>
        /// The input parameters.
        /// </value>
        public List<string> InputParameters { get; set; }
        /// <summary>
        /// Gets or sets the output parameters.
        /// </summary>
        /// <value>
        /// The output parameters.
        /// </value>
        public List<string> OutputParameters { get; set; }

        /// <summary>
        /// The parameterless constructor leaves every string and list null and CalculationType at
        /// its enum default.
        /// </summary>
        public TcoCalculation()
        { }
       
        /// <summary>
        /// This constructor never sets AssemblyPath, so it stays null unless assigned afterwards,
        /// while AssemblyClass defaults to an empty string.
        /// </summary>
        public TcoCalculation(string functionName, TcoCalculationType calculationType, List<string> inputParameters, List<string> outputParameters, string assemblyClass = "")
        {
            FunctionaName = functionName;
            CalculationType = calculationType;
            // The lists are stored as passed, so later changes by the caller show up here, and a
            // null argument leaves the property null.
            InputParameters = inputParameters;
            OutputParameters = outputParameters;
            AssemblyClass = assemblyClass;
        }
    }
}
