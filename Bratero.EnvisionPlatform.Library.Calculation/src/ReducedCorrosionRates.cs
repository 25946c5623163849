/*
 * Static helpers that compute corrosion, pipe-life and cost figures for a pipe, and every one
 * returns a list holding exactly one nullable value. Most return a one-element list containing
 * null when a required input is missing, while the cost and savings sums treat missing inputs as
 * zero instead. Times pass between the helpers in seconds. CalculatePipeAge yields seconds, and
 * CostDueToCorrosion and TotalAssetsSavings convert their second-valued inputs to years through
 * DimensionalUnitConverter. For the units to agree, the corrosion rate given to RemainingLife and
 * WallThicknessCurrent has to be per second.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;


namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
	public static class ReducedCorrosionRates
	{
		public static List<double?> CalculatePipeAge(DateTime serviceDate)
		{
			// DateTime.MinValue stands for an unset service date and gives a single null.
			if (serviceDate == DateTime.MinValue)
			{
				return new List<double?>(new double?[] { null });
			}
			// Age is the absolute number of seconds between now (UTC) and the service date, so a
			// future date also gives a positive age; a date one day back gives 86400.
			return new List<double?>(new double?[] { Math.Abs(DateTime.UtcNow.Subtract(serviceDate).TotalSeconds) });

		}

		public static List<double?> RemainingLife(double? currentWallThickness, double? replacementWallThickness, double? corrosionRate)
		{
			if (!((currentWallThickness.HasValue) && (replacementWallThickness.HasValue) && (corrosionRate.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}


			double? remainingLifeBeforeReplace = null;
			var remainingLife = new List<double?>();
			// Thickness left above the replacement point is divided by the rate; e.g. 0.008 and
			// 0.005 at 1e-10 per second give 3e7 seconds. A zero rate gives infinity, or NaN when
			// the two thicknesses are equal.
			remainingLifeBeforeReplace = (currentWallThickness - replacementWallThickness);
			remainingLife.Add((remainingLifeBeforeReplace / corrosionRate));
			return remainingLife;
		}

		public static List<double?> CostDueToCorrosion(double? replacementCost, double? originalWallThickness, double? currentWallThickness,  double? replacementWallThickness, double? remainingLife)
		{
			if (!((replacementCost.HasValue) && (originalWallThickness.HasValue) && (replacementWallThickness.HasValue) && (currentWallThickness.HasValue) && (remainingLife.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? costDueCurrentCorrosion = null;
			double? modifiedRemainingLife = null;

			// Remaining life arrives in seconds and is converted to years so that the division
			// below yields a cost per year.
			modifiedRemainingLife = DimensionalUnitConverter.Convert(remainingLife, "Time", "second", "year");


			var remainingAssetLive = new List<double?>();
			var netWallThicknessLoss = (originalWallThickness - currentWallThickness);
			var netThicknessReplacePoint = (originalWallThickness - replacementWallThickness);
			// This is the share of the usable wall (original down to replacement) already lost.
			// E.g. original 10, current 8, replacement 5 gives 2 / 5 = 0.4, leaving 0.6 of a 1000
			// replacement cost (600), which over 3 remaining years is 200 per year.
			var  percentwallThicknessLoss = netWallThicknessLoss / netThicknessReplacePoint;

			var percentWallThicknessRemainingLife = (1 -percentwallThicknessLoss);
			costDueCurrentCorrosion= (replacementCost * percentWallThicknessRemainingLife);

			remainingAssetLive.Add(costDueCurrentCorrosion / modifiedRemainingLife);
			return remainingAssetLive;
		}


		public static List<double?> CostDueToCorrosionSavings(double? costCorrosionCurrent, double? costCorrosionProposed)
		{
			if (!((costCorrosionCurrent.HasValue) && (costCorrosionProposed.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? costCorrosionSaving = null;
			// Positive when the proposed corrosion cost is lower than the current one.
			costCorrosionSaving = (costCorrosionCurrent - costCorrosionProposed);
			return new List<double?>(new double?[] { (costCorrosionSaving) });
		}


		public static List<double?> NetAssetLifeIncrease(double? remainingLifeCurrent, double? remainingLiveProposed)
		{
			if (!((remainingLifeCurrent.HasValue) && (remainingLiveProposed.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? netAssetLifeIncrease = null;

			// Subtracted in the opposite order to the savings, so a longer proposed life gives a
			// positive increase, in the same time unit as the inputs.
			netAssetLifeIncrease = (remainingLiveProposed - remainingLifeCurrent);
			return new List<double?>(new double?[] { (netAssetLifeIncrease) });
		}

		public static List<double?> TotalAssetsSavings(double? netAssetLiveIncrease, double? corrosionSavings)
		{
			if (!((netAssetLiveIncrease.HasValue) && (corrosionSavings.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? totalAssetsSavings = null;
			double? modifiedassetLifeIncrease = null;

			// The life increase is taken as seconds and turned into years so it can multiply a
			// per-year saving; e.g. 2 years at 200 per year gives 400.
			modifiedassetLifeIncrease = DimensionalUnitConverter.Convert(netAssetLiveIncrease, "Time", "second", "year");
			totalAssetsSavings = modifiedassetLifeIncrease * (corrosionSavings);

			return new List<double?>(new double?[] { (totalAssetsSavings) });
		}


		public static List<double?> WallThicknessCurrent(double? currentWallThickness, double? originalWallThickness, double? pipeAge, double? corrosionRate)
		{
			double? wallCurrentThickness = null;
			// A measured thickness always wins; otherwise the thickness is estimated from steady
			// loss since service.
			if(currentWallThickness!=null)
			{
				return new List<double?>(new double?[] { (currentWallThickness) });
			}
			else
			{
				 // There is no null guard, so a null original thickness, age or rate makes the
				 // lifted arithmetic yield null. E.g. 0.01 − 3e7 s × 1e-10 per s = 0.007.
				 wallCurrentThickness = (originalWallThickness - (pipeAge * corrosionRate));
			}
			

			return new List<double?>(new double?[] { (wallCurrentThickness) });
		}


		public static List<double?> ReplacementPointPercentage(double? replacementWallThickness, double? originalWallThickness)
		{
			if (!((replacementWallThickness.HasValue) && (originalWallThickness.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}


			double? wallReplacementThicknessPtInPer = null;


			// E.g. replacement 5 against original 10 gives 50.
			wallReplacementThicknessPtInPer = (((replacementWallThickness / originalWallThickness)) * 100);

			return new List<double?>(new double?[] { (wallReplacementThicknessPtInPer) });
		}

		public static List<double?> PercentageAssetLifeIncrease(double? remainingPipeLifeProposed, double? remainingPipeLifeCurrent)
		{
			if (!((remainingPipeLifeProposed.HasValue) && (remainingPipeLifeCurrent.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? assetLivePercentageIncrease = null;
			// The result is a fraction, not multiplied by 100: current 3 and proposed 4 give
			// 0.333. A current life of zero gives infinity or NaN.
			assetLivePercentageIncrease = ((remainingPipeLifeProposed - remainingPipeLifeCurrent) / (remainingPipeLifeCurrent));
			return new List<double?>(new double?[] { (assetLivePercentageIncrease) });
		}

		public static List<double?> CalculateTotalPotentialCost(double? chemicalTreatment, double? labor, double? maintenance, double? miscellaneous, double? controller, double? miscellaneousCapital)
		{
			// Uses OR, so null comes back only when all six are missing. Any missing cost counts
			// as zero, e.g. chemical 100 and labor 50 alone give 150.
			if (!((chemicalTreatment.HasValue) || (labor.HasValue) || (maintenance.HasValue) || (miscellaneous.HasValue) || (controller.HasValue) || (miscellaneousCapital.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? potentialCost = null;
			potentialCost = ((chemicalTreatment.GetValueOrDefault() + labor.GetValueOrDefault() + maintenance.GetValueOrDefault() + miscellaneous.GetValueOrDefault() + controller.GetValueOrDefault() + miscellaneousCapital.GetValueOrDefault()));
			return new List<double?>(new double?[] { (potentialCost) });
		}

		public static List<double?> CalculateTotalSavings(double? subTotalSavings, double? programExpenseSavings)
		{
			double? totalSavings = null;
			// Never null: two missing inputs give 0.
			totalSavings = ((subTotalSavings.GetValueOrDefault() + programExpenseSavings.GetValueOrDefault()));
			return new List<double?>(new double?[] { (totalSavings) });
		}

		public static List<double?> CalculateSavings(double? currentValue, double? proposedValue)
		{
			// Null only when both are missing. One missing side counts as zero, so current 100
			// with no proposed value gives a saving of 100.
			if (!((currentValue.HasValue) || (proposedValue.HasValue)))
			{
				var returnnull = new List<double?>();
				returnnull.Add(null);
				return returnnull;
			}

			double? totalSavings = null;
			totalSavings = (currentValue.GetValueOrDefault() - proposedValue.GetValueOrDefault());
			return new List<double?>(new double?[] { (totalSavings) });
		}
	}



}
