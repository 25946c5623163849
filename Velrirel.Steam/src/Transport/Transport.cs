#pragma warning disable 1591

namespace Velrirel.Steam.Transport
{
	using System;
	using Velrirel.Numerics.SI;
	using SI = Velrirel.Numerics.SI;
	using My.Resources;

	/// <summary>
	/// Transport Class for the WaterSteam system
	/// </summary>
	public sealed class Transport
	{
		DataCache MyDielectricData;
		MolarConcentration LastDielectric_MC;
		Temperature LastDielectric_T;
		double LastDielectric_Result;

		private static double[] Hi = null;
		private static double[,] Hij = null;
		private static double[,] L = null;
		private static double[] Lk = null;

		public Transport()
		{
			MyDielectricData = null;
		}


		static private void InitializeViscData()
		{
			// Locking a freshly created object excludes no other thread; two callers can both run
			// the initializer, which only reassigns the same constants.
			lock(new object())
			{
				Hi = new double[4];	
				Hij = new double[6, 7];

				Hi[0] = 1.67752;
				Hi[1] = 2.20462;
				Hi[2] = 0.6366564;
				Hi[3] = -0.241605;

				Hij[0, 0] = 0.520094;
				Hij[1, 0] = 0.0850895;
				Hij[2, 0] = -1.08374;
				Hij[3, 0] = -0.289555;
				Hij[0, 1] = 0.222531;
				Hij[1, 1] = 0.999115;
				Hij[2, 1] = 1.88797;
				Hij[3, 1] = 1.26613;
				Hij[5, 1] = 0.120573;
				Hij[0, 2] = -0.281378;
				Hij[1, 2] = -0.906851;
				Hij[2, 2] = -0.772479;
				Hij[3, 2] = -0.489837;
				Hij[4, 2] = -0.25704;
				Hij[0, 3] = 0.161913;
				Hij[1, 3] = 0.257399;
				Hij[0, 4] = -0.0325372;
				Hij[3, 4] = 0.0698452;
				Hij[4, 5] = 0.00872102;
				Hij[3, 6] = -0.00435673;
				Hij[5, 6] = -0.000593264;		
			}	
		}

		/*
		 * Notes from our beloved help files:
		 * 
		 * Equations are a rough approximation to the "Release on the IAPS Formulation 1985 for the Viscosity of Ordinary Water Substance", IAPS, 
		 * The IAPWS R7-97(2012) IAPWS Industrial Formulation for the Transport Properties of Ordinary Water Substance, The International Association for the Properties of Water and Steam, 2012, and the 
		 * ASME 1967 Steam Tables.  The equations are generally accepted to be accurate to +/-1% over the range 0 - 800 deg C and 606.6 Kg/m3 - 999.7 Kg/m3  (corresponds to density of air saturated water and H2O at 0 deg C). This corresponds to the dominion of the IAPWS subregion 1, 2, and 3 dominions.
		 * Viscosity of ordinary water substance.
		 * 
		 * The base unit for viscosity is kilogram/meter second.
		 */
		public Viscosity Viscosity(Density d, Temperature t)
		{
			double s0 = default(double);
			Temperature tstar = Constants.Constants.CriticalTemperature;
			Density pstar = Constants.Constants.CriticalDensity;
			Viscosity eta0 = new Viscosity(1E-6, SI.Viscosity.Subunit.pascal_second);
			// Hi alone is tested, so Hij must be assigned in the same initializer before any
			// caller reads it.
			if(Hi == null)
			{
				InitializeViscData();
			}
			double tau = t / tstar;
			double delta = d / pstar;
			double Upsilon0 = 100 * Math.Sqrt(tau);
			for(int i = 0; i <= 3; i++)
			{
				// With tau = 1 the sum is 1.67752 + 2.20462 + 0.6366564 - 0.241605, about 4.277.
				s0 += Hi[i] / Math.Pow(tau, Convert.ToDouble(i));
			}
			Upsilon0 /= s0;

			double s = 1 / tau - 1;
			double Upsilon1 = 0;
			for(int i = 0; i <= 5; i++)
			{
				double ri = Math.Pow(s, Convert.ToDouble(i));
				double x = 0;
				for(int j = 0; j <= 6; j++)
				{
					// Entries never assigned in the initializer stay zero, so absent terms drop
					// out of the double sum.
					x += Hij[i, j] * Math.Pow(delta - 1, Convert.ToDouble(j));
				}
				Upsilon1 += ri * x;
			}
			// The residual factor is exp(delta times the sum); delta = 0 makes it 1, leaving only
			// the dilute-gas term.
			Upsilon1 *= delta;
			Upsilon1 = Math.Exp(Upsilon1);
			return Upsilon0 * Upsilon1 * eta0;
		}

		public Viscosity Viscosity(Density d, Temperature t, Pressure p)
		{
			Viscosity result = default(Viscosity);
			bool valid = false;
			Temperature mt = new Temperature(900, Temperature.Subunit.Celsius);

			// A zero or negative pressure falls through to the else branch, where
			// MeltingTemperature rejects it.
			if(p > Pressure.Zero && p < Constants.Constants.TriplePointPressure)
			{
				// If the pressure is below the triple point pressure, valid only for
				// temperatures between the triple point and 900 C
				valid = t >= Constants.Constants.TriplePointTemperature && t <= mt;
			}
			else
			{
				// MeltingTemperature is evaluated for every pressure at or above the triple point,
				// so it can throw before any band check runs.
				Temperature MeltT = MeltingTemperature(p);
				Pressure p2 = new Pressure(300, Pressure.Subunit.megapascal);
				Pressure p3 = new Pressure(350, Pressure.Subunit.megapascal);
				Pressure p5 = new Pressure(500, Pressure.Subunit.megapascal);
				Pressure p10 = new Pressure(1000, Pressure.Subunit.megapascal);
				// From the triple point pressure to 300, valid from melting up to 900 C
				if(p >= Constants.Constants.TriplePointPressure && p <= p2)
				{
					valid = t >= MeltT && t < mt;
				}
				else if(p > p2 && p <= p3)  // 300-350
				{
					valid = t >= MeltT && t < new Temperature(600, Temperature.Subunit.Celsius);
				}
				else if(p > p3 && p <= p5)   // 350-500
				{
					valid = t >= MeltT && t < new Temperature(160, Temperature.Subunit.Celsius);
				}
				else if(p > p5 && p <= p10) // 500-1000
				{
					valid = t >= MeltT && t < new Temperature(100, Temperature.Subunit.Celsius);
				}
			}

			// Pressures above 1000 MPa match no band, leave valid false and throw.
			if(valid == false)
			{
				throw new GalroRiaCoreException(Resources.ErrSteamInvalidPressure);
			}
			result = Viscosity(d, t);
			return result;
		}

		private void InitializeDielectricData()
		{
			double[] crT = new double[] {
				0.978224486826,
				-0.957771379375,
				0.237511794148,
				0.714692244396,
				-0.298217036956,
				-0.108863472196,
				0.949327488264E-01,
				-0.980469816509E-02,
				0.165167634970E-04,
				0.937359795772E-04,
				-0.123179218720E-09
			};
			double[] crExponent = new double[] {
				1,
				1,
				1,
				2,
				3,
				3,
				4,
				5,
				6,
				7,
				10
			};
			double[] crDExponent = new double[] { 0.25, 1, 2.5, 1.5, 1.5, 2.5, 2, 2, 5, 0.5, 10 };
			MyDielectricData = new DataCache(crT, crExponent, crDExponent);
		}
		public double Dielectric(MolarConcentration mc, Temperature t)
		{
			if(MyDielectricData == null)
			{
				InitializeDielectricData();
			}
			double result;
			// Only the most recent concentration and temperature pair is cached; alternating
			// between two inputs recomputes every call.
			if(LastDielectric_MC == mc && LastDielectric_T == t)
			{
				result = LastDielectric_Result;
			}
			else
			{
				// The key is stored before the result is computed, so an exception below leaves a
				// key paired with a stale result.
				LastDielectric_MC = mc;
				LastDielectric_T = t;
				// Dielectric constants behave like gas, even under super high pressures
				//  as a result, they are best represented by molar density
				MolarConcentration cr_ro = Constants.Constants.CriticalDensity / Constants.Constants.H2OMoleWt;
				DataCache cr = MyDielectricData;
				// MyDielectricData is shared state; setting Tau and Pi mutates it, so concurrent
				// calls on one instance can mix inputs.
				cr.Tau = Constants.Constants.CriticalTemperature / t;
				cr.Pi = mc / cr_ro;
				double er = 1 + cr.SumBase();

				// The power term makes t = 228 K divide by zero, and below 228 K the base is
				// negative, giving NaN.
				er += 0.00196096504426 * cr.Pi * Math.Pow((t[Temperature.Subunit.kelvin] / 228) - 1, -1.2);
				cr = null;
				double A = 0.1855965221248221 * er * mc[MolarConcentration.Subunit.mole_per_cubic_meter] / t[Temperature.Subunit.kelvin];
				double B = 3.7090631179238746E-06 * mc[MolarConcentration.Subunit.mole_per_cubic_meter];
				// Together with the next three lines this solves a quadratic in the dielectric
				// constant; with A = B = 0 it gives (3 + 1) / 4 = 1, the vacuum value.
				LastDielectric_Result = 9 + (2 * A) + 18 * B + Math.Pow(A, 2) + 10 * A * B + 9 * Math.Pow(B, 2);
				LastDielectric_Result = Math.Sqrt(LastDielectric_Result);
				LastDielectric_Result += 1 + A + 5 * B;
				LastDielectric_Result /= 4 - 4 * B;
				result = LastDielectric_Result;
			}
			return result;
		}

		public double Dielectric(Density d, Temperature t)
		{
			// Density divided by molar mass gives molar concentration, so both overloads share one
			// cache.
			return Dielectric(d / Constants.Constants.H2OMoleWt, t);
		}

		/*
		 * Notes from our beloved help files:
		 * 
		 * IAPWS R1-76(2014), Revised Release on Surface Tension of Ordinary Water Substance, The International Association for the Properties of Water and Steam, 2014.
		 * 
		 */
		public SurfaceTension SurfaceTension(Temperature t)
		{
			Temperature TCritical = Constants.Constants.CriticalTemperature;
			const double SigmaBase = 235.8;
			double Ratio = t / TCritical;
			// At the critical temperature VarS is 0 and tension is 0; above it VarS is negative
			// and Math.Pow returns NaN.
			double VarS = 1 - Ratio;
			double Sigma = SigmaBase * Math.Pow(VarS, 1.256) * (1 + -0.625 * VarS);
			return new SurfaceTension(Sigma, SI.SurfaceTension.Subunit.millinewton_per_meter);
		}

		/*
		 * Notes from our beloved help files:
		 * 
		 * Polynomials taken from the ASHRAE Humidity Handbook, McMahon, 1996, which match IAPWS  ThermalCond03 , March 2003 to the precision of the coefficients.
		 * 
		 * 
		 * Thermal conductivity of water substance.
		 */
		public ThermalConductivity ThermalConductivity(Density d, Temperature t)
		{
			Temperature tstar = Constants.Constants.CriticalTemperature;
			Density pstar = Constants.Constants.CriticalDensity;

			double var_T = t / tstar;
			double var_D = d / pstar;

			// L is tested, but Lk is assigned at the end of the initializer; a reader seeing L set
			// early could find Lk still null.
			if(L == null)
			{
				InitializeThermalCondData();
			}

			double s0 = Lk[0];

			for(int i = 1; i <= 4; i++)
			{
				s0 += Lk[i] / Math.Pow(var_T, Convert.ToDouble(i));
			}

			// At var_T = 1 the denominator is the sum of Lk, about 0.01949.
			double lambda0 = Math.Sqrt(var_T) / s0;
			double si = 1 / var_T;
			double lambdaI = 0;

			for(int i = 0; i <= 4; i++)
			{
				double jsum = 0;
				for(int j = 0; j <= 5; j++)
				{
					jsum += L[i, j] * Math.Pow(var_D - 1, Convert.ToDouble(j));
				}
				lambdaI += Math.Pow(si - 1, Convert.ToDouble(i)) * jsum;
			}

			double exponent = Math.Exp(var_D * lambdaI);
			// lambda0 and lambda1 are in mW/(m K).
			double result = lambda0 * exponent / 1000;
			return new ThermalConductivity(result, SI.ThermalConductivity.Subunit.watt_per_meter_kelvin);
		}
		private void InitializeThermalCondData()
		{
			lock(new object())
			{
				L = new double[5, 6];	
				L[0, 0] = 1.60397357;
				L[0, 1] = -0.646013523;
				L[0, 2] = 0.111443906;
				L[0, 3] = 0.102997357;
				L[0, 4] = -0.504123634E-01;
				L[0, 5] = 0.609859258E-02;
				L[1, 0] = 2.33771842;
				L[1, 1] = -2.78843778;
				L[1, 2] = 1.53616167;
				L[1, 3] = -0.463045512;
				L[1, 4] = 0.832827019E-01;
				L[1, 5] = -0.719201245E-02;
				L[2, 0] = 2.19650529;
				L[2, 1] = -4.54580785;
				L[2, 2] = 3.55777244;
				L[2, 3] = -1.40944978;
				L[2, 4] = 0.275418278;
				L[2, 5] = -0.205938816E-01;
				L[3, 0] = -1.21051378;
				L[3, 1] = 1.60812989;
				L[3, 2] = -0.621178141;
				L[3, 3] = 0.716373224E-01;
				L[3, 4] = 0;
				L[3, 5] = 0;
				L[4, 0] = -2.720337;
				L[4, 1] = 4.57586331;
				L[4, 2] = -3.18369245;
				L[4, 3] = 1.1168348;
				L[4, 4] = -0.19268305;
				L[4, 5] = 0.12913842E-01;

				Lk = new double[5];

				Lk[0] = 0.002443221;
				Lk[1] = 0.0132309500;
				Lk[2] = 0.00677035700;
				Lk[3] = -0.003454586;
				Lk[4] = 0.0004096266;
			}
		}

		/// <summary>
		/// Pressure at which ice melts at a given temperature.  
		/// Does not consider noncondensables in the steam or salt or other impurities in the ice.
		/// </summary>
		internal Pressure MeltingPressure(Temperature t)
		{
			Temperature tmin = new Temperature(251.165, Temperature.Subunit.kelvin); // 251.165 K (-22 degC)
			Temperature tmax = Constants.Constants.TriplePointTemperature;

			Pressure result;
			double t_Delta;

			// Valid only from 251.165 K up to the triple point; at the triple point every bracket
			// is 0, so the result equals the triple point pressure.
			if(t >= tmin && t <= tmax)
			{
				t_Delta = t / tmax;
				double temp = 1195393.37 * (1 - Math.Pow(t_Delta, 3.0));
				temp += 80818.3159 * (1 - Math.Pow(t_Delta, 25.75));
				temp += 3338.2686 * (1 - Math.Pow(t_Delta, 103.75));
				temp += 1;
				result = Constants.Constants.TriplePointPressure * temp;
			}
			else
			{
				throw new GalroRiaException(Resources.ErrSteamInvalidTemperature);
			}
			return result;
		}

		/// <summary>
		/// Melting temperature of ice at a given pressure
		/// </summary>
		internal Temperature MeltingTemperature(Pressure p, double toleranceK = 0.001)
		{
			// Only pressures from the triple point up to 208.566 MPa are accepted; higher
			// pressures throw here, so the viscosity overload throws for every pressure above
			// 208.566 MPa before its 300-1000 MPa bands are tested.
			if(p > new Pressure(208.566, Pressure.Subunit.megapascal) || p < Constants.Constants.TriplePointPressure)
			{
				throw new GalroRiaException(Resources.ErrSteamInvalidPressure);
			}

			// Tolerance is clamped to the range 1e-6 K to 0.1 K, so zero or negative input still
			// terminates by width.
			if(toleranceK < 0.000001)
			{
				toleranceK = 0.000001;
			}
			if(toleranceK > 0.1)
			{
				toleranceK = 0.1;
			}

			Temperature tmin = new Temperature(251.165, Temperature.Subunit.kelvin); // -22 degC
			Temperature tmax = Constants.Constants.TriplePointTemperature;
			Temperature mySolution =  default(Temperature);

			int i = 0;
			while(true)
			{
				// Bisection between 251.165 K and the triple point; the interval halves each pass,
				// so a 21.995 K span reaches the default 0.001 K tolerance after about 15 passes.
				mySolution = tmin + (tmax - tmin) / 2;
				Pressure t = MeltingPressure(mySolution);
				// Melting pressure falls as temperature rises here, so a target above the midpoint
				// pressure means the root lies at a lower temperature and the upper bound moves
				// down.
				if(p[Pressure.Subunit.pascal] - t[Pressure.Subunit.pascal] > 0)
				{
					tmax = mySolution;
				}
				else
				{
					tmin = mySolution;
				}
				i++;
				SI.TemperatureInterval d = tmax - tmin;
				// Stops once the bracket is within tolerance or after 100 passes; the midpoint
				// from the last pass is returned, not the final bracket centre.
				if(!(d[TemperatureInterval.Subunit.kelvin] > toleranceK | i > 100))
					break;
			}
			return mySolution;
		}

		internal Pressure SublimationPressure(Temperature T)
		{
			Temperature TTriple = Constants.Constants.TriplePointTemperature;
			Pressure result;
			// Range is 50 K up to the triple point; at the upper limit the exponent sums to zero
			// and the result is the triple point pressure.
			if(T >= new Temperature(50, Temperature.Subunit.kelvin) && T <= TTriple)
			{
				double temp = T / TTriple;
				double temp2 = -21.2144006 * Math.Pow(temp, 0.00333333333);
				temp2 += 27.3203819 * Math.Pow(temp, 1.20666667);
				temp2 += -6.1059813 * Math.Pow(temp, 1.70333333);
				temp2 /= temp;
				temp2 = Math.Pow(Math.E, temp2);
				result = Constants.Constants.TriplePointPressure * temp2;
			}
			else
			{
				throw new GalroRiaException(Resources.ErrSteamInvalidTemperature);
			}

			return result;
		}
	}
}
