/*
 * Monthly water targets and prices for a context point, flattened into a storable document.
 * MicrosoftMetaData holds twelve nullable monthly targets plus a water price and a five-year
 * risk-adjusted price as separate labelled properties. GetMetaDataDocumentDb packs them into a
 * MicrosoftMetaDataDocDb, which extends DocumentDbBase and keeps the targets as one array.
 * ContextPointId is not copied into that document.
 */
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base;

namespace Bratero.EnvisionPlatform.Library.Model.Iot.Microsoft
{
    public class MicrosoftMetaData
    {
        public MicrosoftMetaData()
        {
        }

        /// <summary>
        /// Assigns each argument to the property of the same name; it does not build the document,
        /// which only GetMetaDataDocumentDb creates.
        /// </summary>
        public MicrosoftMetaData(long contextPointId, double? januaryTarget, double? februaryTarget, double? marchTarget, double? aprilTarget, double? mayTarget, double? juneTarget, double? julyTarget, double? augustTarget, double? septemberTarget, double? octoberTarget, double? novemberTarget, double? decemberTarget, double? waterPrice, double? riskAdjustedFiveYearPrice)
        {
            ContextPointId = contextPointId;
            JanuaryTarget = januaryTarget;
            FebruaryTarget = februaryTarget;
            MarchTarget = marchTarget;
            AprilTarget = aprilTarget;
            MayTarget = mayTarget;
            JuneTarget = juneTarget;
            JulyTarget = julyTarget;
            AugustTarget = augustTarget;
            SeptemberTarget = septemberTarget;
            OctoberTarget = octoberTarget;
            NovemberTarget = novemberTarget;
            DecemberTarget = decemberTarget;
            WaterPrice = waterPrice;
            RiskAdjustedFiveYearPrice = riskAdjustedFiveYearPrice;
        }

        [Display(Name = "Context Point ID")]
        public long ContextPointId { get; set; }

        [Display(Name = "January Target")]
        public double? JanuaryTarget { get; set; }

        [Display(Name = "February Target")]
        public double? FebruaryTarget { get; set; }

        [Display(Name = "March Target")]
        public double? MarchTarget { get; set; }

        [Display(Name = "April Target")]
        public double? AprilTarget { get; set; }

        [Display(Name = "May Target")]
        public double? MayTarget { get; set; }

        [Display(Name = "June Target")]
        public double? JuneTarget { get; set; }

        [Display(Name = "July Target")]
        public double? JulyTarget { get; set; }

        [Display(Name = "August Target")]
        public double? AugustTarget { get; set; }

        [Display(Name = "September Target")]
        public double? SeptemberTarget { get; set; }

        [Display(Name = "October Target")]
        public double? OctoberTarget { get; set; }

        [Display(Name = "November Target")]
        public double? NovemberTarget { get; set; }

        [Display(Name = "December Target")]
        public double? DecemberTarget { get; set; }

        [Display(Name = "Water Price")]
        public double? WaterPrice { get; set; }

        [Display(Name = "Five Year Risk Adjusted Water Price")]
        public double? RiskAdjustedFiveYearPrice { get; set; }

        /// <summary>
        /// Holds the document from the latest GetMetaDataDocumentDb call; nothing else writes it,
        /// and it is null until that method runs.
        /// </summary>
        private MicrosoftMetaDataDocDb mMicrosoftDocumentDb;

        /// <summary>
        /// Builds a new document from the current property values on every call and also stores it
        /// in mMicrosoftDocumentDb, replacing the previous one. Example: JanuaryTarget 5.5 and
        /// FebruaryTarget null give MonthlyTargets [5.5, 0, ...], so a missing target cannot be
        /// told apart from a zero one.
        /// </summary>
        public MicrosoftMetaDataDocDb GetMetaDataDocumentDb()
        {
            // Fixed order, January to December at indexes 0 to 11, always twelve entries whichever
            // values are null.
            double[] monthlyTargets = new double[]
            {
                JanuaryTarget.GetValueOrDefault(),
                FebruaryTarget.GetValueOrDefault(),
                MarchTarget.GetValueOrDefault(),
                AprilTarget.GetValueOrDefault(),
                MayTarget.GetValueOrDefault(),
                JuneTarget.GetValueOrDefault(),
                JulyTarget.GetValueOrDefault(),
                AugustTarget.GetValueOrDefault(),
                SeptemberTarget.GetValueOrDefault(),
                OctoberTarget.GetValueOrDefault(),
                NovemberTarget.GetValueOrDefault(),
                DecemberTarget.GetValueOrDefault()
            };
            // Unlike the targets, WaterPrice and RiskAdjustedFiveYearPrice keep their nulls.
            mMicrosoftDocumentDb = new MicrosoftMetaDataDocDb(monthlyTargets, WaterPrice, RiskAdjustedFiveYearPrice);
            return mMicrosoftDocumentDb;
        }
    }

    public class MicrosoftMetaDataDocDb : DocumentDbBase
    {
        /// <summary>
        /// Has twelve entries when built by GetMetaDataDocumentDb; the setter and the array
        /// constructor accept any length or null.
        /// </summary>
        public double[] MonthlyTargets { get; set; }
        public double? WaterPrice { get; set; }
        public double? RiskAdjustedFiveYearPrice { get; set; }

        public MicrosoftMetaDataDocDb() { }

        public MicrosoftMetaDataDocDb(double[] monthlyTargets, double? waterPrice, double? riskAdjustedFiveYearPrice)
        {
            MonthlyTargets = monthlyTargets;
            WaterPrice = waterPrice;
            RiskAdjustedFiveYearPrice = riskAdjustedFiveYearPrice;
        }
    }
}
