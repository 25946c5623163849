/*
 * Flattens a project into one analytics row: identity, currency, calculator type, the users who
 * created and last changed it, its sales hierarchy and location, and per-category savings figures.
 * The eROI cost figures are nullable while the per-year amounts are plain doubles, so an unset
 * cost reads as null but an unset amount reads as zero. Three constructors serve different
 * callers: a full one taking the project's own figures, an empty one, and a short one that fills
 * only facility and location fields.
 */
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Analytics
{
    public class ProjectAnalytics
    {

        /// <summary>
        /// Id of the Project
        /// </summary>
        public Guid ProjectId { get; set; }

        /// <summary>
        /// Name of the Project
        /// </summary>
        public string ProjectName{ get; set; }

        /// <summary>
        /// Id of the Facility
        /// </summary>
        public int? FacilityId { get; set; }
        /// <summary>
        /// Project Currency
        /// </summary>
        public Currency ProjectCurrency { get; set; }
        /// <summary>
        /// CalculatorType 
        /// </summary>
        public CalculatorType CalculatorType { get; set; }
        /// <summary>
        /// Full Name of User
        /// </summary>
        public string LastModifiedUserFullName { get; set; }

        /// <summary>
        /// Email of the User
        /// </summary>
        public string LastModifiedUserEmail { get; set; }
        /// <summary>
        /// Full Name of the User
        /// </summary>
        public string CreatedUserFullName { get; set; }

        /// <summary>
        /// Email of the User
        /// </summary>
        public string CreatedUserEmail { get; set; }   
        /// <summary>
        /// Strategic business unit
        /// </summary>
        public string SBU { get; set; }
        /// <summary>
        /// Country
        /// </summary>
        public string Country { get; set; }
        /// <summary>
        /// Region
        /// </summary>
        public string Region { get; set; }
        /// <summary>
        /// District
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// Territory
        /// </summary>
        public string Territory { get; set; }
        /// <summary>
        /// Parent account / company 
        /// </summary>
        public string CorporateAccount { get; set; }
        /// <summary>
        /// Date of Project
        /// </summary>
        public DateTime? ProjectDate { get; set; }
        /// <summary>
        /// Date of Last Modified Project
        /// </summary>
        public DateTime ProjectLastModifiedDate { get; set; }


        /// <summary>
        /// PAC number of the Project
        /// </summary>
        public string PAC { get; set; }

        /// <summary>
        /// Water Savings Cost of the Project
        /// </summary>
        /// 
        public double? EroiWaterCostSavings { get; set; }

        /// <summary>
        /// The waste, energy, assets and air cost savings are nullable like the water figure, so
        /// "no value" stays distinct from zero.
        /// </summary>
        public double? EroiWasteCostSavings { get; set; }

        public double? EroiEnergyCostSavings { get; set; }

        public double? EroiAssetsCostSavings { get; set; }
        public double? EroiAirCostSavings { get; set; }

        /// <summary>
        /// These per-year amounts are non-nullable, so an unset value reads as 0.
        /// </summary>
        public double EroiWaterSavingsGalPerYear { get; set; }

        public double EroiWasteSavingsGalPerYear { get; set; }

        public double EroiEnergySavingsGalPerYear { get; set; }

        public double EroiAssetsSavingsPerYear { get; set; }

        public double EroiAirSavingsTONSCo2PerYear { get; set; }

        /// <summary>
        /// Filled from its own constructor argument; this class does not add up the category costs
        /// to get it.
        /// </summary>
        public double? EroiCostSavingsTotal { get; set; }

        public string CmvPushStatus { get; set; }

        /// <summary>
        /// The full constructor takes a non-nullable DateTime for this, so after that constructor
        /// it is never null.
        /// </summary>
        public DateTime? CmvLatestPushDate { get; set; }

        /// <summary>
        /// Maps each of its 29 arguments to a property. Note the parameter order differs from the
        /// property order (the cost total comes before the per-year amounts), so positional callers
        /// must follow the parameters. FacilityId and CreatedUserEmail are not among the arguments
        /// and stay null.
        /// </summary>
        public ProjectAnalytics(Guid projectId, string projectName, Currency projectCurrency, CalculatorType calculatorType , string lastModifiedUserFullName, string lastModifiedUserEmail,
            string createdUserFullName, string sbu, string country, string region, string district, string territory, string corporateAccount, DateTime projectDate, DateTime projectLastModifiedDate,
            double? eroiWaterCostSavings, double? eroiWasteCostSavings, double? eroiEnergyCostSavings,
            double? eroiAssetsCostSavings, double? eroiAirCostSavings, double? eroiCostSavingsTotal, double eroiWaterSavingsGalPerYear, double eroiWasteSavingsGalPerYear, double eroiEnergySavingsGalPerYear, double eroiAssetsSavingsPerYear, 
            double eroiAirSavingsTONSCo2PerYear,string cmvPushStatus,DateTime cmvLatestPushDate,string pac)
        {
            ProjectId = projectId;
            ProjectName = projectName;
            ProjectCurrency = projectCurrency;
            CalculatorType = calculatorType;

            LastModifiedUserFullName = lastModifiedUserFullName;
            LastModifiedUserEmail = lastModifiedUserEmail;
            CreatedUserFullName = createdUserFullName;
            SBU = sbu;

            EroiWaterCostSavings = eroiWaterCostSavings;
            EroiWasteCostSavings = eroiWasteCostSavings;
            EroiEnergyCostSavings = eroiEnergyCostSavings;
            EroiAssetsCostSavings = eroiAssetsCostSavings;
            EroiAirCostSavings = eroiAirCostSavings;

            EroiWaterSavingsGalPerYear = eroiWaterSavingsGalPerYear;
            EroiWasteSavingsGalPerYear = eroiWasteSavingsGalPerYear;
            EroiEnergySavingsGalPerYear = eroiEnergySavingsGalPerYear;
            EroiAssetsSavingsPerYear = eroiAssetsSavingsPerYear;
            EroiAirSavingsTONSCo2PerYear = eroiAirSavingsTONSCo2PerYear;
            Country = country;
            Region = region;
            District = district;
            Territory = territory;
            CorporateAccount = corporateAccount;
            // projectDate is a non-nullable DateTime, so ProjectDate always holds a value after
            // this constructor even though the property allows null.
            ProjectDate = projectDate;
            
            ProjectLastModifiedDate = projectLastModifiedDate;
            EroiCostSavingsTotal = eroiCostSavingsTotal;
            CmvPushStatus = cmvPushStatus;
            CmvLatestPushDate = cmvLatestPushDate;
            PAC = pac;
        }


        /// <summary>
        /// Leaves every property at its default: null for references and nullable values, zero for
        /// the per-year doubles, and default values for ProjectId and ProjectLastModifiedDate.
        /// </summary>
        public ProjectAnalytics()
        {
        }

        /// <summary>
        /// Fills only FacilityId and the location fields (SBU, Country, Region, District,
        /// Territory, CorporateAccount); ProjectId, the users and all savings stay at their
        /// defaults.
        /// </summary>
        public ProjectAnalytics(int facilityId, string sbu, string country, string region, string district, string territory, string corporateAccount)
        {
            // The int argument makes FacilityId non-null here, whereas the full constructor never
            // sets it.
            FacilityId = facilityId;
            SBU = sbu;
            Country = country;
            Region = region;
            District = district;
            Territory = territory;
            CorporateAccount = corporateAccount;
        }

    }
}
