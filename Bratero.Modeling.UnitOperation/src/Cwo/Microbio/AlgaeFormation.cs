/*
 * Rates algae risk for a cooling tower from two facts: whether any of four nonconventional species
 * in the tower water is above zero, and whether CWO data marks the tower as open deck. Solve
 * starts the recommendation with the algae-history text and appends open-deck text when that
 * applies. It then picks one of three fixed result levels and appends the matching algaecide
 * advice. CanRun admits the metric only when CWO data reports algae present.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

using Velrirel.Numerics.SI;

using Bratero.Modeling;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

#pragma warning disable 0169

namespace Bratero.Modeling.UnitOperation.Cwo.Microbio
{
	public class AlgaeFormation : PerformanceMetric
	{
		#region Constants
		private const double THRESH_HIGH = 1.00D; 		// Number of algaecide products present
		/// <summary>
		/// Result levels: green 1.0 when an algaecide is present, yellow 0.5 for a closed tower
		/// without one, and red 0.0 for an open deck tower without one.
		/// </summary>
		private const double RESULT_GREEN = 1.00D;
		private const double RESULT_YELLOW = 0.50D;		
		private const double RESULT_RED = 0.00D;
		#endregion
		#region Properties

		public override int SortOrder { get { return 4; } }
		#endregion
		#region Constructors

		public AlgaeFormation()
		{
		}
		#endregion
		#region Methods

		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, System.Collections.Generic.List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			this.ValidateInputs(towerWater, products, cwoData);

            PerformanceMetricResult metric = new PerformanceMetricResult(MetricCategory.Microbio, Names.Algae, MetricModelID.AlgaeFormation, double.NaN);
			
			// Detect algaecide/oxidizing biocide using the Upcast descriptors
			bool hasAlgaecide = towerWater.Nonconventional.Octylisothiazolone > Octylisothiazolone.Zero ||
                    towerWater.Nonconventional.DABDMAC > Dialkylbenzyldimethylammonium.Zero ||
                    towerWater.Nonconventional.Polyquat > PolyDADMAC.Zero ||
                    towerWater.Nonconventional.DODMAC > Species.DODMAC.Zero;

            // This assigns rather than appends, and every later branch adds to it with +=, so it
            // must stay ahead of them.
            metric.Recommendation = Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_AlgaeHistory;

			// OPEN DECK TOWER CHECK
			if (cwoData.OpenDeckTower)
			{
				// OPEN DECK TOWER
				metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_OpenDeck;
				// An algaecide gives green whether or not the deck is open. Only the no-algaecide
				// case differs: red for an open tower, yellow for a closed one.
				if (hasAlgaecide)
				{
					metric.ResultColor = MetricColor.Green;		
					metric.ResultValue = RESULT_GREEN;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_HasAlgaecide;
				}
				else
				{
					metric.ResultColor = MetricColor.Red;
					metric.ResultValue = RESULT_RED;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_NoAlgaecide;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_Fouling;
				}
			}
			else
			{
				// NOT AN OPEN DECK TOWER - WARNING ALGAE FORMING
				if (hasAlgaecide)
				{
					metric.ResultColor = MetricColor.Green;
					metric.ResultValue = RESULT_GREEN;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_HasAlgaecide;
				}
				else
				{
					metric.ResultColor = MetricColor.Yellow;
					metric.ResultValue = RESULT_YELLOW;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_NoAlgaecide;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_Algae_Fouling;
				}
			}

			// RESULT_GREEN is 1.0, so the scaled value equals the raw level; for example, yellow
			// gives 0.5 / 1.0 = 0.5.
			metric.ScaledResultValue = (double)metric.ResultValue / RESULT_GREEN;
			return metric;
		}

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
			// Showing this metric requires PresenceOfAlgae = true
			if (cwoData.PresenceOfAlgae)
				return true;

			return false;
        }
		#endregion
	}
}
