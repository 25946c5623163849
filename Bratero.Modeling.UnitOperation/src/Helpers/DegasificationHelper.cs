/*
 * Splits a feed stream into two outlets. The second outlet takes the water-loss fraction of the
 * flow and of most species. CO2, total carbonate and H instead get fractions worked out from the
 * CO2 removal. TSS, SusBOD5, SusCOD and FOG stay wholly in the first outlet. The final split is
 * done by UnitModel.ComponentSplitter.
 */
namespace Bratero.Modeling.UnitOperation.Helpers
{
	using System.Collections.Generic;
	using System.Linq;

	using Bratero.Modeling.Streams;

	using Velrirel.Numerics.SI;

	public static class DegasificationHelper
	{
		public static IEnumerable<Stream> DoDegasification(this Stream feedStream, Percentage waterLoss, Percentage CO2Removal)
		{
			// Keys are species ShortNames taken from both species lists. A repeated name makes
			// ToDictionary throw. CO2 is added below with Add, so it must not already be among
			// these keys.
			var splits = feedStream.Conventional.AllSpecies.Concat(feedStream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName, s => new[] { 1 - waterLoss[Percentage.Subunit.ratio], waterLoss[Percentage.Subunit.ratio] });

			// For example, 90% CO2 removal with 2% water loss sends 0.1 × 0.98 = 0.098 of the CO2
			// to the first outlet and 0.902 to the second.
			var CO2SplitVaporFrac = (1 - CO2Removal[Percentage.Subunit.ratio]) * (1 - waterLoss[Percentage.Subunit.ratio]);
			var CO2SplitLiquidFrac = 1 - CO2SplitVaporFrac;
			splits.Add("CO2", new[] { CO2SplitVaporFrac, CO2SplitLiquidFrac });

			var densityOfInlet = feedStream.Calculated.Density;
			var molarDensityTotalCO3 = feedStream.Conventional.TotalCO3.ToMolarConcentration(densityOfInlet);

			var co2Molar = feedStream.Calculated.CO2.ToMolarConcentration(densityOfInlet);

			var molarDensityH = feedStream.Conventional.H.ToMolarConcentration(densityOfInlet);

			// Each mole of removed CO2 is taken off total carbonate once and off H twice. For
			// example, TotalCO3 2 mM, CO2 1 mM, H 3 mM and 50% removal give 0.5 mM released. That
			// yields a first-outlet TotalCO3 fraction of 1.5/2 = 0.75 and an H fraction of 2/3.
			var totalCarbonateReleased = co2Molar * CO2Removal[Percentage.Subunit.ratio];
			var totalCarbonateMolarDesnisty = molarDensityTotalCO3 - totalCarbonateReleased;

			var HMolarProps = molarDensityH - totalCarbonateReleased * 2;

			// Fractions are ratios of molar concentrations; without total carbonate its water split
			// is kept, and a zero H concentration gives NaN splits.
			if (molarDensityTotalCO3 > MolarConcentration.Zero)
			{
				splits["TotalCO3"] = new[] { totalCarbonateMolarDesnisty / molarDensityTotalCO3, 1 - totalCarbonateMolarDesnisty / molarDensityTotalCO3 };
			}
			splits["H"] = new[] { HMolarProps / molarDensityH, 1 - HMolarProps / molarDensityH };
			splits["TSS"] = new[] { 1d, 0d };
			splits["SusBOD5"] = new[] { 1d, 0d };
			splits["SusCOD"] = new[] { 1d, 0d };
			splits["FOG"] = new[] { 1d, 0d };

			return UnitModel.ComponentSplitter(feedStream, new[] { 1 - waterLoss[Percentage.Subunit.ratio], waterLoss[Percentage.Subunit.ratio] }, splits);
		}
	}
}
