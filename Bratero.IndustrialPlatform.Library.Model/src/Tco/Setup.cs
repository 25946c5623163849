using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// The definition of one TCO calculator: its parameter sections, table, eROI tiles, charts and
    /// the calculations linking parameters. TcoProjectVersionEntity.SyncProjectVersionWithSetup
    /// builds a version's readings from it; a null section is skipped.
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
        public List<TcoParameter> Parameters { get; set; }
    }
}
