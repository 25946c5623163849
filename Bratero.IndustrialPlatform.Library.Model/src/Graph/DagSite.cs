namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Input for a site lookup in a graph. It holds the graph name, the ids to search and where to
/// search them.
/// </summary>
public class DagSite
{

    public string Dag { get; set; } = null!;

    public List<long> SearchIds { get; set; } = null!;

    public string DagSearchIn { get; set; } = null!;

    /// <summary>
    /// Defaults to true, so a body that leaves this field out still keeps the max-dag check on.
    /// </summary>
    public bool CheckMaxDags { get; set; } = true;

    /// <summary>
    /// Initializes a new instance of the <see cref="DagSite" /> class.
    /// </summary>
    public DagSite()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DagSite" /> class.
    /// </summary>
    /// <param name="dag">The dag.</param>
    /// <param name="searchIds">The search ids.</param>
    /// <param name="dagSearchIn">The dag search in.</param>
    /// <param name="checkMaxDags">if set to <c>true</c> [check maximum dags].</param>
    public DagSite(string dag, List<long> searchIds, string dagSearchIn, bool checkMaxDags)
    {
        Dag = dag;
        SearchIds = searchIds;
        DagSearchIn = dagSearchIn;
        CheckMaxDags = checkMaxDags;
    }
}
