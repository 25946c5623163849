using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Settlers;

/// <summary>
/// Holds the same TSS, SusBOD5, SusCOD and FOG split rules used by GetSpeciesSplitFractions.
/// </summary>
internal class SettlerComponentSplitterHelper
{
    /// <summary>
    /// Stored but not read in the code shown.
    /// </summary>
    Stream mFeedStream; 
    public SettlerComponentSplitterHelper(Percentage recovery, TotalSuspendedSolids effluentTSS, Stream feedStream, Percentage tssRemovalEfficiency)
    {
        Recovery = recovery;
        EffluentTSS = effluentTSS;
        mFeedStream = feedStream;
        TSSRemovalEfficiency = tssRemovalEfficiency;
        Splits = new Dictionary<string, double[]>();
        InitializeSolids();
    }

    public Dictionary<string, double[]> Splits { get; set; }

    public Percentage Recovery { get; set; }

    public TotalSuspendedSolids EffluentTSS { get; set; }

    //Solids removal efficiency of the settler.
    public Percentage TSSRemovalEfficiency { get; set; }

    /// <summary>
    /// Initialize the species for TSS in the feed and their recoveries (based on settler recovery and IN/OUT TSS rates) to Settler outlet
    /// </summary>
    private void InitializeSolids()
    {
        // Solids fraction that follows the recovered flow, e.g. 95% removal and 0.5 recovery give
        // 0.025.
        double settledSplit = ((1 - TSSRemovalEfficiency[Percentage.Subunit.ratio]) * Recovery[Percentage.Subunit.ratio]);
        double clarifiedSplit = 1 - settledSplit;
        Splits.Add("TSS", new[] { settledSplit, clarifiedSplit });
        Splits.Add("SusBOD5", new[] { settledSplit, clarifiedSplit });
        Splits.Add("SusCOD", new[] { settledSplit, clarifiedSplit });
        // FOG is routed entirely to the second outlet.
        Splits.Add("FOG", new[] { 0.0, 1.0 });
    }
}
