using Bratero.IndustrialPlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Planned asset totals for a dag, with the current count next to them for comparison.
/// </summary>
public class DagTotalAssetsPlanned: DagTotalAssetsPlannedEntity
{
    /// <summary>
    /// Property name is spelled "Curent" and is also the JSON key. Renaming it changes the wire
    /// contract.
    /// </summary>
    public int TotalAssetsCurent { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DagTotalAssetsPlanned" /> class.
    /// </summary>
    public DagTotalAssetsPlanned()
    {

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DagTotalAssetsPlanned" /> class.
    /// </summary>
    /// <param name="dagTotalAssetsPlannedId">The dag total assets planned identifier.</param>
    /// <param name="dagCpId">The dag cp identifier.</param>
    /// <param name="totalAssetsPlanned">The total assets planned.</param>
    /// <param name="isOnboarding">if set to <c>true</c> [is onboarding].</param>
    /// <param name="modifiedBy">The modified by.</param>
    /// <param name="startDate">The start date.</param>
    /// <param name="endDate">The end date.</param>
    /// <param name="totalAssetsCurent">The total assets curent.</param>
    public DagTotalAssetsPlanned(long dagTotalAssetsPlannedId, long dagCpId, int totalAssetsPlanned, 
        bool isOnboarding, long modifiedBy, DateTime startDate, DateTime endDate, int totalAssetsCurent): 
        base(dagTotalAssetsPlannedId, dagCpId, totalAssetsPlanned, isOnboarding,  modifiedBy, startDate, endDate)
    {
        // Only the current count is set here. The planned, onboarding and date fields belong to
        // the base entity.
        TotalAssetsCurent = totalAssetsCurent;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DagTotalAssetsPlanned" /> class.
    /// </summary>
    /// <param name="dagTotalAssetsPlannedId">The dag total assets planned identifier.</param>
    /// <param name="dagCpId">The dag cp identifier.</param>
    /// <param name="totalAssetsPlanned">The total assets planned.</param>
    /// <param name="isOnboarding">if set to <c>true</c> [is onboarding].</param>
    /// <param name="isTrialEnabled">if set to <c>true</c> [is trial enabled].</param>
    /// <param name="modifiedBy">The modified by.</param>
    /// <param name="startDate">The start date.</param>
    /// <param name="endDate">The end date.</param>
    /// <param name="totalAssetsCurent">The total assets curent.</param>
    public DagTotalAssetsPlanned(long dagTotalAssetsPlannedId, long dagCpId, int totalAssetsPlanned,
        bool isOnboarding, bool isTrialEnabled, long modifiedBy, DateTime startDate, DateTime endDate, 
        int totalAssetsCurent): 
        base(dagTotalAssetsPlannedId, dagCpId, totalAssetsPlanned, isOnboarding, isTrialEnabled, modifiedBy, startDate, endDate)
    {
        // Same as the overload before it, but it also passes the trial flag on to the base.
        TotalAssetsCurent = totalAssetsCurent;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DagTotalAssetsPlanned" /> class.
    /// </summary>
    /// <param name="isOnboarding">if set to <c>true</c> [is onboarding].</param>
    /// <param name="isTrialEnabled">if set to <c>true</c> [is trial enabled].</param>
    public DagTotalAssetsPlanned(bool isOnboarding, bool isTrialEnabled) : base(isOnboarding, isTrialEnabled)
    {

    }

}
