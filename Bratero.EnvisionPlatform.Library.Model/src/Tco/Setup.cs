using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    /// <summary>
    /// The definition of one TCO calculator: its parameter sections, table, eROI tiles, charts and
    /// the calculations linking parameters. ProjectVersion.SyncProjectVersionWithSetup builds a
    /// version's readings from it; a null section is skipped.
    /// </summary>
    public class Setup
    {
        public List<TcoParameterGroup> Generic { get; set; }

        public TcoParameterTable ParameterTable { get; set; }

        public List<TcoParameterGroup> Current { get; set; }

        public List<TcoParameterGroup> Proposed { get; set; }

        public List<TcoParameterGroup> Savings { get; set; }

        public List<TcoParameterGroup> ValueSource { get; set; }

        public List<TcoParameterGroup> Summary { get; set; }

        public List<TcoTile> Tiles { get; set; }

        public List<TcoChart> Charts { get; set; }

        public List<TcoCalculation> ParameterCalculations { get; set; }
    }

    /// <summary>
    /// A group of parameters within a setup section.
    /// </summary>
    public class TcoParameterGroup
    {
        public string Name { get; set; }

        public List<TcoParameter> Parameters { get; set; }
    }

    /// <summary>
    /// The parameter table of a setup: rows whose parameters show expanded or collapsed.
    /// </summary>
    public class TcoParameterTable
    {
        public List<TcoParameterRow> TableRows { get; set; }
    }

    public class TcoParameterRow
    {
        public List<TcoParameter> ExpandedParameters { get; set; }

        public List<TcoParameter> CollapsedParameters { get; set; }
    }

    /// <summary>
    /// A chart of a setup and the parameters it plots.
    /// </summary>
    public class TcoChart
    {
        public string Name { get; set; }

        public List<TcoParameter> Parameters { get; set; }
    }

    /// <summary>
    /// A calculation linking parameters: its kind, the calculator method (FunctionaName, in
    /// AssemblyClass of AssemblyPath when given) and its input and output parameter ids.
    /// </summary>
    public class TcoCalculation
    {
        public string AssemblyPath { get; set; }

        public string AssemblyClass { get; set; }

        public string FunctionaName { get; set; }

        public CalculationType CalculationType { get; set; }

        public List<string> InputParameters { get; set; }

        public List<string> OutputParameters { get; set; }
    }

    /// <summary>
    /// Kind of a setup calculation: a calculator function, a one-to-one switch that enables (1) or
    /// disables (2) its outputs, or a unit conversion that copies its input value.
    /// </summary>
    public enum CalculationType
    {
        Function,
        One_To_One,
        Unit_Conversion
    }
}
