using System;
using Velrirel.Numerics.SI;

namespace Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions
{
	/// <summary>
	/// Specific volume from pressure and temperature in region 3, found by solving the region 3
	/// basic equation p(rho, T) = p for rho. Liquid-like states (at or above the critical
	/// pressure, or at or below the saturation temperature) take the first root met coming down
	/// from high density; vapour-like states the first root met coming up from low density, so
	/// the root never lies on the unstable part of a subcritical isotherm.
	/// </summary>
	internal abstract class R3VfPTBase : IRegion3VfPT
	{
		// kg/m3: above every region 3 state, and below the density where the basic equation turns
		// down (about 820 kg/m3 at 863 K), so p(rho) rises towards it on every isotherm.
		private const double HighDensity = 800.0;
		private const double LowDensity = 1.0;       // kg/m3, below every region 3 state
		private const double Step = 1.0;             // kg/m3, scan step that brackets the root
		private const double RelativeTolerance = 1.0E-13;

		private Region3 MyRegion3;
		private IF97_Region4.Region4 MyRegion4;

		public SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
		{
			if (MyRegion3 == null) MyRegion3 = new Region3();
			double p = pressure[Pressure.Subunit.megapascal];

			bool liquidLike = pressure >= Constants.Constants.CriticalPressure;
			if (!liquidLike)
			{
				if (MyRegion4 == null) MyRegion4 = new IF97_Region4.Region4();
				liquidLike = temperature <= MyRegion4.Temperature(pressure);
			}

			// Scan towards the root in fixed steps until the pressure error changes sign.
			double dir = liquidLike ? -1.0 : 1.0;
			double a = liquidLike ? HighDensity : LowDensity;
			double fa = Residual(a, temperature, p);
			double b;
			while (true)
			{
				b = a + dir * Step;
				if (b <= 0.0 || b > HighDensity)
				{
					throw new GalroRiaCoreException(My.Resources.Resources.ErrNoRegion);
				}
				double fb = Residual(b, temperature, p);
				if (Math.Sign(fb) != Math.Sign(fa)) break;
				a = b;
				fa = fb;
			}

			// Bisection inside the bracket [a, b].
			while (Math.Abs(b - a) > RelativeTolerance * Math.Abs(b))
			{
				double m = 0.5 * (a + b);
				double fm = Residual(m, temperature, p);
				if (fm == 0.0) return (SpecificVolume)Rho(m);
				if (Math.Sign(fm) == Math.Sign(fa))
				{
					a = m;
					fa = fm;
				}
				else
				{
					b = m;
				}
			}
			return (SpecificVolume)Rho(0.5 * (a + b));
		}

		private double Residual(double rho, Temperature temperature, double p)
		{
			return MyRegion3.Pressure(Rho(rho), temperature)[Pressure.Subunit.megapascal] - p;
		}

		private static Density Rho(double rho)
		{
			return new Density(rho, Density.Subunit.kilogram_per_cubic_meter);
		}
	}
}
