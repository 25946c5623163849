/*
 * Builds a project overview from three parts: project fields passed through to the base entity,
 * corporate and site context, and bags of financial rows and fiscal break-out rows.
 * LoadSiteAndContextPoint fills the corporate and site fields from a context point list.
 * LoadProjectFiscalBreakOutSet turns one annual amount and value into break-out rows and appends
 * them to FinancialBreakOuts. Phased timing gives one row per covered month holding a twelfth of
 * each figure; immediate timing gives one row in the commitment month holding the full figures.
 * Each row's fiscal year and quarter come from ProjectBase.GetFiscalYearQuarter for the given
 * fiscal period type.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System.Collections.Concurrent;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.Industrial.Library.Model.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Entity.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact;

public class ProjectOverview : ProjectEntity
{
    private const double TOTAL_MONTHS = 12;

    #region Common
    public long? CorporateCpId { get; set; }
    public string? CorporateCpName { get; set; }

    public long? SiteId { get; set; }
    public string? SiteName { get; set; }

    public string? SiteLocation { get; set; }

    public List<Site>? Sites { get; set; } = null;
    /// <summary>
    /// ConcurrentBag allows concurrent Add calls and keeps no order, so readers cannot rely on rows
    /// coming back in insertion order. These initializers run for every constructor, so both bags
    /// start non-null. Only the parameterless constructor puts placeholder rows in them.
    /// </summary>
    public ConcurrentBag<ProjectFinancial>? ProjectFinancials { get; set; } = new ConcurrentBag<ProjectFinancial>();
    public ConcurrentBag<FinancialBreakOut>? FinancialBreakOuts { get; set; } = new ConcurrentBag<FinancialBreakOut>();

    #endregion Common

    /// <summary>
    /// Seeds each bag with one row for each of CostReduction, AnnualSavingsGoal and AnnualSavings,
    /// with all numbers left at zero. Break-out rows added later sit beside these placeholders,
    /// whose BreakOutYearMonth stays null.
    /// </summary>
    public ProjectOverview()
    {
        var costReduction = new ProjectFinancial()
        {
            EroiValueType = EroiValueType.CostReduction,
        };
        var annualSavingsGoal = new ProjectFinancial()
        {
            EroiValueType = EroiValueType.AnnualSavingsGoal,
        };
        var annualSavings = new ProjectFinancial()
        {
            EroiValueType = EroiValueType.AnnualSavings,
        };

        ProjectFinancials.Add(costReduction);
        ProjectFinancials.Add(annualSavingsGoal);
        ProjectFinancials.Add(annualSavings);

        var fiscalCostReduction = new FinancialBreakOut()
        {
            EroiValueType = EroiValueType.CostReduction,
        };
        var fiscalAnnualSavingsGoal = new FinancialBreakOut()
        {
            EroiValueType = EroiValueType.AnnualSavingsGoal,
        };
        var fiscalAnnualSavings = new FinancialBreakOut()
        {
            EroiValueType = EroiValueType.AnnualSavings
        };

        FinancialBreakOuts.Add(fiscalCostReduction); 
        FinancialBreakOuts.Add(fiscalAnnualSavingsGoal);
        FinancialBreakOuts.Add(fiscalAnnualSavings);
    }

    /// <summary>
    /// Forwards every project field to the base entity. Unlike the parameterless constructor it
    /// adds no placeholder rows, and the corporate, site and Sites members stay null.
    /// </summary>
    public ProjectOverview(long financialImpactProjectId, long datasourceContextPointId, Guid projectId, string projectName, int? projectStage, string? accountNumber, string? mdmNumber, string? city, string? stateProvince, string? country, DateTime? signOffDate, string? projectTitle, string? deliverable, string? accountName, string? currency, string? typeFrom, string? repFirstName, string? repLastName, string? repEmail, string? primaryOwnerFirstName, string? primaryOwnerLastName, string? primaryOwnerEmail, string? resCustomerFirstName, string? resCustomerLastName, string? resCustomerEmail, string? projectType, string? currentStatus, string? projectBenefits, DateTime? projectIdentifiedDate, DateTime? customerApprovalDate, DateTime? plannedStartDate, DateTime? actualStartDate, DateTime? plannedImplementationDate, DateTime? actualImplementationDate, double payback, double roiPercent, string? completedActivity, string? plannedActivity, string? resourcesNeeded, DateTime? commentsLastModified, DateTime? createdOn, string? createdBy, DateTime? modifiedOn, string? modifiedBy, int? projectSource, decimal percentComplete
        )
    : base(financialImpactProjectId, datasourceContextPointId, projectName, projectStage, projectId, accountNumber, mdmNumber, currency,
        projectIdentifiedDate, customerApprovalDate,
        actualStartDate, actualImplementationDate,
        city, stateProvince, country, signOffDate,
        projectTitle, deliverable, accountName, typeFrom,
        repFirstName, repLastName, repEmail,
        primaryOwnerFirstName, primaryOwnerLastName, primaryOwnerEmail,
        resCustomerFirstName, resCustomerLastName, resCustomerEmail,
        projectType, currentStatus, projectBenefits, 
        plannedStartDate, plannedImplementationDate,
        payback, roiPercent, completedActivity, plannedActivity, resourcesNeeded,
        commentsLastModified, createdOn, createdBy, modifiedOn, modifiedBy,
        projectSource, percentComplete)
    {
    }

    /// <summary>
    /// Like the overload above, but it also sets corporate and site identity and site location, and
    /// passes three further strings to the base. Here percentComplete comes before projectSource in
    /// the parameter list.
    /// </summary>
    public ProjectOverview(long? corporatecpid, string? corporatecpName, long? siteId, string? siteName,
        long financialImpactProjectId, long datasourceContextPointId, Guid projectId, string projectName, int? projectStage, string? accountNumber, string? mdmNumber, string? city, string? stateProvince, string? country, DateTime? signOffDate, string? projectTitle, string? deliverable, string? accountName, string? currency, string? typeFrom, string? repFirstName, string? repLastName, string? repEmail, string? primaryOwnerFirstName, string? primaryOwnerLastName, string? primaryOwnerEmail, string? resCustomerFirstName, string? resCustomerLastName, string? resCustomerEmail, string? projectType, string? currentStatus, string? projectBenefits, DateTime? projectIdentifiedDate, DateTime? customerApprovalDate, DateTime? plannedStartDate, DateTime? actualStartDate, DateTime? plannedImplementationDate, DateTime? actualImplementationDate, double payback, double roiPercent, string? completedActivity, string? plannedActivity, string? resourcesNeeded, DateTime? commentsLastModified, DateTime? createdOn, string? createdBy, DateTime? modifiedOn, string? modifiedBy,
         decimal percentComplete, string? siteLocation, int? projectSource, string? customerSignOffDocumentationExists, string? projectCharterExists, string? cipUtilized)
    : base(financialImpactProjectId, datasourceContextPointId, projectName, projectStage, projectId, accountNumber, mdmNumber, currency,
        projectIdentifiedDate, customerApprovalDate,
        actualStartDate, actualImplementationDate,
        city, stateProvince, country, signOffDate,
        projectTitle, deliverable, accountName, typeFrom,
        repFirstName, repLastName, repEmail,
        primaryOwnerFirstName, primaryOwnerLastName, primaryOwnerEmail,
        resCustomerFirstName, resCustomerLastName, resCustomerEmail,
        projectType, currentStatus, projectBenefits,
        plannedStartDate, plannedImplementationDate,
        payback, roiPercent, completedActivity, plannedActivity, resourcesNeeded,
        commentsLastModified, createdOn, createdBy, modifiedOn, modifiedBy,
        projectSource, percentComplete, customerSignOffDocumentationExists, projectCharterExists,cipUtilized)
    {
        CorporateCpId = corporatecpid;
        CorporateCpName = corporatecpName;

        SiteId = siteId;
        SiteName = siteName;
        SiteLocation = siteLocation;
    }

    //original constructor to keep the builds working
    public ProjectOverview(long financialImpactProjectId, long datasourceContextPointId, Guid projectId, string projectName, int? projectStage, string? accountNumber, string? mdmNumber, string? city, string? stateProvince, string? country, DateTime? signOffDate, string? projectTitle, string? deliverable, string? accountName, string? currency, string? typeFrom, string? repFirstName, string? repLastName, string? repEmail, string? primaryOwnerFirstName, string? primaryOwnerLastName, string? primaryOwnerEmail, string? resCustomerFirstName, string? resCustomerLastName, string? resCustomerEmail, string? projectType, string? currentStatus, string? projectBenefits, DateTime? projectIdentifiedDate, DateTime? customerApprovalDate, DateTime? plannedStartDate, DateTime? actualStartDate, DateTime? plannedImplementationDate, DateTime? actualImplementationDate, double payback, double roiPercent, string? completedActivity, string? plannedActivity, string? resourcesNeeded, DateTime? commentsLastModified, DateTime? createdOn, string? createdBy, DateTime? modifiedOn, string? modifiedBy, decimal percentComplete
        )
    : base(financialImpactProjectId, datasourceContextPointId, projectName, projectStage, projectId, accountNumber, mdmNumber, currency,
        projectIdentifiedDate, customerApprovalDate,
        actualStartDate, actualImplementationDate,
        city, stateProvince, country, signOffDate,
        projectTitle, deliverable, accountName, typeFrom,
        repFirstName, repLastName, repEmail,
        primaryOwnerFirstName, primaryOwnerLastName, primaryOwnerEmail,
        resCustomerFirstName, resCustomerLastName, resCustomerEmail,
        projectType, currentStatus, projectBenefits,
        plannedStartDate, plannedImplementationDate,
        payback, roiPercent, completedActivity, plannedActivity, resourcesNeeded,
        commentsLastModified, createdOn, createdBy, modifiedOn, modifiedBy,
        percentComplete)
    {
    }

    /// <summary>
    /// Takes the first Corporate and the first Site context point for the corporate and site id and
    /// name. The list must hold at least one of each. With no match, FirstOrDefault yields null and
    /// the member access throws NullReferenceException. A null list makes FirstOrDefault throw
    /// ArgumentNullException.
    /// </summary>
    public void LoadSiteAndContextPoint(List<ContextPoint>? contextPoints)
    {
        CorporateCpId = contextPoints!.FirstOrDefault(x => x.ContextPointType == ContextPointType.Corporate)!.ContextPointId;
        CorporateCpName = contextPoints!.FirstOrDefault(x => x.ContextPointType == ContextPointType.Corporate)!.ContextPointName;

        SiteId = contextPoints!.FirstOrDefault(x => x.ContextPointType == ContextPointType.Site)!.ContextPointId;
        SiteName = contextPoints!.FirstOrDefault(x => x.ContextPointType == ContextPointType.Site)!.ContextPointName;
    }

    /// <summary>
    /// Appends rows for one value type on top of whatever FinancialBreakOuts already holds,
    /// placeholders included, so calling it twice with the same arguments adds the rows twice.
    /// Timing values other than Phased and Immediate match no case and add nothing.
    /// </summary>
    public void LoadProjectFiscalBreakOutSet(long financialImpactProjectId, EroiValueType eroiValueType, AssignmentTimeType assignmentTimingType,
        FiscalPeriodType fiscalPeriodType, int assignmentLength, double annualAmount, double annualValue,
        DateTime committmentTypeDate, DateTime? contractEndDate)
    {
        switch (assignmentTimingType)
        {
            case AssignmentTimeType.Phased: // phased
                LoadProjectFiscalBreakOutSetPhased(financialImpactProjectId, eroiValueType,
                        fiscalPeriodType, assignmentLength, annualAmount, annualValue,
                        committmentTypeDate, contractEndDate)!
                    .ForEach(x => FinancialBreakOuts.Add(x));
                break;
            case AssignmentTimeType.Immediate:
                LoadProjectFiscalBreakOutSetImmediate(financialImpactProjectId, eroiValueType,
                        fiscalPeriodType, annualAmount, annualValue,
                        committmentTypeDate)!
                    .ForEach(x => FinancialBreakOuts.Add(x));
                break;
        }
    }

    /// <summary>
    /// Builds one row per covered month, each holding one twelfth of the annual amount and value.
    /// The range always starts with the commitment month, and assignmentLength decides where it
    /// ends. The fiscal period type changes only the fiscal year and quarter, never which months
    /// appear.
    /// </summary>
    private List<FinancialBreakOut>? LoadProjectFiscalBreakOutSetPhased(long financialImpactProjectId, EroiValueType eroiValueType,
        FiscalPeriodType fiscalPeriodType, int assignmentLength, double annualAmount, double annualValue,
        DateTime committmentTypeDate, DateTime? contractEndDate)
    {
        var fiscalBreakOuts = new List<FinancialBreakOut>();

        #region define dates

        DateTime endDate = new();
        List<string> listYearMonths = new();
        // A zero length runs the range to the contract end, so contractEndDate must have a value;
        // .Value on a null one throws InvalidOperationException. Both end months count. Commitment
        // 2025-03-15 with contract end 2025-08-01 gives six rows, 2025-03 through 2025-08, so the
        // rows sum to half the annual figure.
        if (assignmentLength == 0)
        {
            endDate = contractEndDate!.Value;
            listYearMonths = GetContractYearMonths(committmentTypeDate, endDate);
        }
        else //For assignmentLength != 0
        {
            // The end is the same day that many years later, and the inclusive month list then
            // holds one month too many. Commitment 2025-03-15 with length 1 gives 2025-03 through
            // 2026-03, thirteen months, trimmed to twelve ending 2026-02, so the rows sum to one
            // annual amount. A negative length puts the end before the start and yields no rows.
            endDate = committmentTypeDate.AddYears(assignmentLength);
            listYearMonths = GetContractYearMonths(committmentTypeDate, endDate);
            // The count check keeps RemoveAt from throwing when the range is empty.
            if (listYearMonths.Count > 0)
            {
                listYearMonths.RemoveAt(listYearMonths.Count - 1);
            }
        }
        #endregion

        // TOTAL_MONTHS is a double, so this is floating-point division. An annual amount of 1000
        // gives 83.333… per month, and twelve rows may sum to 1000 only up to rounding in the last
        // digits.
        var monthlyAmount = annualAmount / TOTAL_MONTHS;
        var monthlyValue = annualValue / TOTAL_MONTHS;

        foreach (var breakOutYearMonth in listYearMonths)
        {
            // Parse the yearmonth string
            var netDateTime = breakOutYearMonth.Split('-');
            // The strings come from GetContractYearMonths in yyyy-MM form, so "2025-03" becomes
            // year 2025 and month 3. The Month stored on each row is this calendar month, not a
            // fiscal month.
            var year = Convert.ToInt32(netDateTime[0]);
            var month = Convert.ToInt32(netDateTime[1]);

            // Get the fiscal year and quarter for the yearmonth
            var fiscalYearQuarter = Bratero.Industrial.Library.Model.FinancialImpact.ProjectBase.GetFiscalYearQuarter(fiscalPeriodType, year, month);

            // The Key of the fiscal pair becomes FiscalYear and its Value becomes FiscalQuarter.
            // The year-month string is stored unchanged.
            var financialBreakout = new FinancialBreakOut(financialImpactProjectId, eroiValueType, breakOutYearMonth,
                fiscalYearQuarter.Key, fiscalYearQuarter.Value, month,
                monthlyAmount, monthlyValue);
            fiscalBreakOuts.Add(financialBreakout);
        }
        return fiscalBreakOuts;
    }

    /// <summary>
    /// Each element is AddMonths applied to the original start, not to the previous element, so day
    /// clamping does not build up: a start of 2025-01-31 gives Jan 31, Feb 28, Mar 31. The
    /// comparison uses first-of-month dates, so days and times never decide which months are in.
    /// Start 2025-11-30 with end 2026-02-01 gives 2025-11, 2025-12, 2026-01 and 2026-02.
    /// </summary>
    private static List<string> GetContractYearMonths(DateTime committmentTypeDate, DateTime endDate)
    {
        var startDate = committmentTypeDate;
        // Steps forward by whole months from the start date and stops at the first month after
        // endDate's month. The sequence is lazy, so int.MaxValue is only an upper bound. An end before the
        // start gives an empty list. AddMonths clamps the day, so a start on the 31st lands on
        // shorter month-ends, for example Feb 28.
        var monthsFrom = Enumerable.Range(0, int.MaxValue)
                              .Select(e => startDate.AddMonths(e))
                              .TakeWhile(e => new DateTime(e.Year, e.Month, 1) <= new DateTime(endDate.Year, endDate.Month, 1));

        var listString =
            monthsFrom.Select(
                e => e.ToString("yyyy-MM")).ToList();
        return listString;
    }

    /// <summary>
    /// Builds a single row dated at the commitment month carrying the full annual amount and value,
    /// undivided. Commitment 2025-03-10 with an annual amount of 1200 gives one row "2025-03",
    /// Month 3, Amount 1200. No length or end date is used, so nothing is spread over later months.
    /// </summary>
    private List<FinancialBreakOut>? LoadProjectFiscalBreakOutSetImmediate(long financialImpactProjectId, EroiValueType eroiValueType,
        FiscalPeriodType fiscalPeriodType, double annualAmount, double annualValue,
        DateTime comitmentTypeDate)
    {
        var fiscalBreakOuts = new List<FinancialBreakOut>();

        var fiscalYearQuarter =
            Bratero.Industrial.Library.Model.FinancialImpact.ProjectBase.GetFiscalYearQuarter(fiscalPeriodType, comitmentTypeDate.Year, comitmentTypeDate.Month);

        var financialBreakout = new FinancialBreakOut(financialImpactProjectId, eroiValueType,
            comitmentTypeDate.ToString("yyyy-MM"),
            fiscalYearQuarter.Key, fiscalYearQuarter.Value,
            comitmentTypeDate.Month, annualAmount, annualValue);
        fiscalBreakOuts.Add(financialBreakout);

        return fiscalBreakOuts;
    }
}
