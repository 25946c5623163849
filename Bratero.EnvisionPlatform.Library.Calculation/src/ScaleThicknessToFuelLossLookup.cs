/*
 * Maps a scale thickness and scale type to a fuel-loss figure from a fixed table. The table holds
 * two series of thicknesses for each of three scale types. GetFuelLoss matches on near-exact
 * thickness and exact type name, so callers must pass one of the listed thicknesses; no
 * interpolation is done between rows.
 */
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
	public class ScaleThicknessToFuelLossLookup
	{
		/// <summary>
		/// Each get builds a new list, so a caller changing the returned list leaves later lookups
		/// unaffected, while every GetFuelLoss call allocates all 27 rows again.
		/// </summary>
		public static List<Tuple<double, string, double>> ScaleTicknessFuelLoss
		{
			get
			{
				// No thickness and type pair appears twice, and the closest values of the two
				// thickness series differ by far more than the lookup tolerance, so the first
				// match Find returns is the only one. Rows for "Iron Plus Silica" stay at 7.0 from
				// the larger thicknesses onward.
				return new List<Tuple<double, string, double>>
				{
				
						new Tuple<double, string, double>(0.000396875, "Normal-CaCO3", 1.0),
						new Tuple<double, string, double>( 0.00079375, "Normal-CaCO3", 2.0 ),
						new Tuple<double, string, double>( 0.00119062, "Normal-CaCO3", 3.0 ),
						new Tuple<double, string, double>( 0.0015875, "Normal-CaCO3", 3.9 ),
						new Tuple<double, string, double>( 0.000396875, "High Iron", 1.6 ),
						new Tuple<double, string, double>( 0.00079375, "High Iron", 3.1 ),
						new Tuple<double, string, double>( 0.00119062, "High Iron", 4.7 ),
						new Tuple<double, string, double>( 0.0015875, "High Iron", 6.2 ),
						new Tuple<double, string, double>( 0.000396875, "Iron Plus Silica", 3.5 ),
						new Tuple<double, string, double>( 0.00079375, "Iron Plus Silica", 7.0 ),
						new Tuple<double, string, double>( 0.00119062, "Iron Plus Silica", 7.0 ),
						new Tuple<double, string, double>( 0.0015875, "Iron Plus Silica", 7.0 ),
						new Tuple<double, string, double>( 0.0005, "Normal-CaCO3", 1.2 ),
						new Tuple<double, string, double>( 0.00075, "Normal-CaCO3", 1.9 ),
						new Tuple<double, string, double>( 0.0010, "Normal-CaCO3", 2.5 ),
						new Tuple<double, string, double>( 0.00125, "Normal-CaCO3", 3.1 ),
						new Tuple<double, string, double>( 0.0015, "Normal-CaCO3", 3.7 ),
						new Tuple<double, string, double>( 0.0005, "High Iron", 2.0 ),
						new Tuple<double, string, double>( 0.00075, "High Iron", 2.9 ),
						new Tuple<double, string, double>( 0.0010, "High Iron", 3.9 ),
						new Tuple<double, string, double>( 0.00125, "High Iron", 4.9 ),
						new Tuple<double, string, double>( 0.0015, "High Iron", 5.9 ),
						new Tuple<double, string, double>( 0.0005, "Iron Plus Silica", 4.4 ),
						new Tuple<double, string, double>( 0.00075, "Iron Plus Silica", 6.6 ),
						new Tuple<double, string, double>( 0.0010, "Iron Plus Silica", 7.0 ),
						new Tuple<double, string, double>( 0.00125, "Iron Plus Silica", 7.0 ),
						new Tuple<double, string, double>( 0.0015, "Iron Plus Silica", 7.0 )
					};
			}
		}

		/// <summary>
		/// The thickness must match a table value to within 0.01 µm, so a thickness converted from
		/// inches (3/64 in is 0.001190625 m) finds its row; e.g. 0.0010 with "High Iron" gives 3.9.
		/// The type match is ordinal and case-sensitive.
		/// </summary>
		public static double GetFuelLoss(double scaleThinkness, string scaleType)
		{
			// With no match, Find returns null and reading Item3 throws NullReferenceException.
			return ScaleTicknessFuelLoss.Find(t => Math.Abs(t.Item1 - scaleThinkness) < 1E-8 && t.Item2.Equals(scaleType)).Item3;
		}
    }
}
