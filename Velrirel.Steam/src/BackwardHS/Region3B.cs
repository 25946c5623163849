/*
 * Evaluates the sub-region 3B backward correlations, giving temperature and specific volume from
 * pressure plus either specific enthalpy or specific entropy, and gives access to the 3A/3B and
 * 2/3 boundary objects. Each of the four evaluation methods divides its inputs by reference values
 * and builds its coefficient table on first use. It then writes shifted reduced inputs into that
 * table's DataCache as Tau and Pi, calls SumBase, and scales the dimensionless result by a
 * reference temperature or volume. Tables and boundary objects are created lazily and then reused,
 * so one instance carries that state across calls.
 */
using Velrirel.Numerics.SI;
using Velrirel.Steam.IF97_23Boundary;
using Velrirel.Steam.IF97_Region4;

namespace Velrirel.Steam.BackwardHS
{
	internal sealed class Region3B
	{
		public const string Description = "IAPWS IF97 SubRegion 3B";

		/// <summary>
		/// Stays null until the first EnthalpyAB call, then is reused for every later call.
		/// </summary>
		private Region3ABBoundary MyABBound;

		private Region4 MyRegion4;

		/// <summary>
		/// Stays null until Region23Boundary is first called, after which the same instance is
		/// handed out each time.
		/// </summary>
		private Region23Boundary My23Bound;

		/// <summary>
		/// Each coefficient table stays null until its method first needs it. Afterwards it also
		/// holds the Tau and Pi written by the most recent call.
		/// </summary>
		private DataCache TPHData;

		private DataCache TPSData;

		private DataCache VPHData;

		private DataCache VPSData;

		/// <summary>
		/// Reference values for T(p,h): the enthalpy and pressure divide the inputs and the
		/// temperature scales the result. The p,s and volume groups below follow the same pattern
		/// with their own references.
		/// </summary>
		private readonly SpecificEnthalpy TPHEnthalpyR = new SpecificEnthalpy(2800.0, SpecificEnthalpy.Subunit.kilojoule_per_kilogram);

		private readonly Pressure TPHPressureR = new Pressure(100.0, Pressure.Subunit.megapascal);

		private readonly Temperature TPHTemperatureR = new Temperature(860.0, Temperature.Subunit.kelvin);

		private readonly SpecificEntropy TPSEntropyR = new SpecificEntropy(5.3, SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin);

		private readonly Pressure TPSPressureR = new Pressure(100.0, Pressure.Subunit.megapascal);

		private readonly Temperature TPSTemperatureR = new Temperature(860.0, Temperature.Subunit.kelvin);

		private readonly SpecificEnthalpy VPHEnthalpyR = new SpecificEnthalpy(2800.0, SpecificEnthalpy.Subunit.kilojoule_per_kilogram);

		private readonly Pressure VPHPressureR = new Pressure(100.0, Pressure.Subunit.megapascal);

		/// <summary>
		/// Volume references multiply the SumBase result directly, so a sum of 0.5 gives 0.0044
		/// m3/kg.
		/// </summary>
		private readonly SpecificVolume VPHSpecificVolumeR = new SpecificVolume(0.0088, SpecificVolume.Subunit.cubic_meter_per_kilogram);

		private readonly SpecificEntropy VPSEntropyR = new SpecificEntropy(5.3, SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin);

		private readonly Pressure VPSPressureR = new Pressure(100.0, Pressure.Subunit.megapascal);

		private readonly SpecificVolume VPSSpecificVolumeR = new SpecificVolume(0.0088, SpecificVolume.Subunit.cubic_meter_per_kilogram);

		internal Region3B()
		{
		}

		/// <summary>
		/// Builds the T(p,h) table. Entry k of c pairs with exponentI[k] and exponentJ[k], so the
		/// three arrays must keep the same length (33) and the same order.
		/// </summary>
		private void InitializeTPH()
		{
			double[] exponentI = new double[33]
			{
				-12.0,
				-12.0,
				-10.0,
				-10.0,
				-10.0,
				-10.0,
				-10.0,
				-8.0,
				-8.0,
				-8.0,
				-8.0,
				-8.0,
				-6.0,
				-6.0,
				-6.0,
				-4.0,
				-4.0,
				-3.0,
				-2.0,
				-2.0,
				-1.0,
				-1.0,
				-1.0,
				-1.0,
				-1.0,
				-1.0,
				0.0,
				0.0,
				1.0,
				3.0,
				5.0,
				6.0,
				8.0
			};
			double[] exponentJ = new double[33]
			{
				0.0,
				1.0,
				0.0,
				1.0,
				5.0,
				10.0,
				12.0,
				0.0,
				1.0,
				2.0,
				4.0,
				10.0,
				0.0,
				1.0,
				2.0,
				0.0,
				1.0,
				5.0,
				0.0,
				4.0,
				2.0,
				4.0,
				6.0,
				10.0,
				14.0,
				16.0,
				0.0,
				2.0,
				1.0,
				1.0,
				1.0,
				1.0,
				1.0
			};
			double[] c = new double[33]
			{
				3.23254573644920E-05,
				-0.000127575556587181,
				-0.000475851877356068,
				0.00156183014181602,
				0.105724860113781,
				-85.8514221132534,
				724.140095480911,
				0.00296475810273257,
				-0.00592721983365988,
				-0.0126305422818666,
				-0.115716196364853,
				84.9000969739595,
				-0.0108602260086615,
				0.0154304475328851,
				0.0750455441524466,
				0.0252520973612982,
				-0.0602507901232996,
				-3.07622221350501,
				-0.0574011959864879,
				5.03471360939849,
				-0.925081888584834,
				3.91733882917546,
				-77.3146007130190,
				9493.08762098587,
				-1410437.19679409,
				8491662.30819026,
				0.861095729446704,
				0.32334644281172,
				0.873281936020439,
				-0.436653048526683,
				0.286596714529479,
				-0.131778331276228,
				0.00676682064330275
			};
			TPHData = new DataCache(c, exponentI, exponentJ)
			{
				Name = "IAPWS IF97 SubRegion 3B data for T=f(P,H)"
			};
		}

		/// <summary>
		/// Same layout as InitializeTPH but with c declared first; each of the three arrays has 28
		/// entries that pair up by index.
		/// </summary>
		private void InitializeTPS()
		{
			double[] c = new double[28]
			{
				0.52711170160166,
				-40.13178300527420,
				153.02007313448400,
				-2247.99398218827,
				-0.19399348466904800,
				-1.40467557893768,
				42.6799878114024,
				0.752810643416743,
				22.6657238616417,
				-622.873556909932,
				-0.660823667935396,
				0.841267087271658,
				-25.3717501764397,
				485.708963532948,
				880.531517490555,
				2650155.92794626,
				-0.359287150025783,
				-656.991567673753,
				2.41768149185367,
				0.856873461222588,
				0.655143675313458,
				-0.213535213206406,
				0.00562974957606348,
				-316955725450471.0,
				-0.000699997000152457,
				0.0119845803210767,
				0.0000193848122022095,
				-0.0000215095749182309
			};
			double[] exponentI = new double[28]
			{
				-12.0,
				-12.0,
				-12.0,
				-12.0,
				-8.0,
				-8.0,
				-8.0,
				-6.0,
				-6.0,
				-6.0,
				-5.0,
				-5.0,
				-5.0,
				-5.0,
				-5.0,
				-4.0,
				-3.0,
				-3.0,
				-2.0,
				0.0,
				2.0,
				3.0,
				4.0,
				5.0,
				6.0,
				8.0,
				12.0,
				14.0
			};
			double[] exponentJ = new double[28]
			{
				1.0,
				3.0,
				4.0,
				7.0,
				0.0,
				1.0,
				3.0,
				0.0,
				2.0,
				4.0,
				0.0,
				1.0,
				2.0,
				4.0,
				6.0,
				12.0,
				1.0,
				6.0,
				2.0,
				0.0,
				1.0,
				1.0,
				0.0,
				24.0,
				0.0,
				3.0,
				1.0,
				2.0
			};
			TPSData = new DataCache(c, exponentI, exponentJ)
			{
				Name = "IAPWS IF97 SubRegion 3B data for T=f(P,S)"
			};
		}

		/// <summary>
		/// Fills the 30-entry V(p,h) table index by index, so each coefficient sits beside its two
		/// exponents. Adding a term also means enlarging all three arrays.
		/// </summary>
		private void InitializeVPH()
		{
			double[] c = new double[30];
			double[] exponentI = new double[30];
			double[] exponentJ = new double[30];
			c[0] = -2.25196934336318E-09;
			exponentI[0] = -12.0;
			exponentJ[0] = 0.0;
			c[1] = 1.4067436331348599E-08;
			exponentI[1] = -12.0;
			exponentJ[1] = 1.0;
			c[2] = 2.33784085280560E-06;
			exponentI[2] = -8.0;
			exponentJ[2] = 0.0;
			c[3] = -3.31833715229001E-05;
			exponentI[3] = -8.0;
			exponentJ[3] = 1.0;
			c[4] = 0.00107956778514318;
			exponentI[4] = -8.0;
			exponentJ[4] = 3.0;
			c[5] = -0.271382067378863;
			exponentI[5] = -8.0;
			exponentJ[5] = 6.0;
			c[6] = 1.07202262490333;
			exponentI[6] = -8.0;
			exponentJ[6] = 7.0;
			c[7] = -0.853821329075382;
			exponentI[7] = -8.0;
			exponentJ[7] = 8.0;
			c[8] = -0.0000215214194340526;
			exponentI[8] = -6.0;
			exponentJ[8] = 0.0;
			c[9] = 0.00076965608822273;
			exponentI[9] = -6.0;
			exponentJ[9] = 1.0;
			c[10] = -0.00431136580433864;
			exponentI[10] = -6.0;
			exponentJ[10] = 2.0;
			c[11] = 0.453342167309331;
			exponentI[11] = -6.0;
			exponentJ[11] = 5.0;
			c[12] = -0.507749535873652;
			exponentI[12] = -6.0;
			exponentJ[12] = 6.0;
			c[13] = -100.475154528389;
			exponentI[13] = -6.0;
			exponentJ[13] = 10.0;
			c[14] = -0.219201924648793;
			exponentI[14] = -4.0;
			exponentJ[14] = 3.0;
			c[15] = -3.21087965668917;
			exponentI[15] = -4.0;
			exponentJ[15] = 6.0;
			c[16] = 607.567815637771;
			exponentI[16] = -4.0;
			exponentJ[16] = 10.0;
			c[17] = 0.000557686450685932;
			exponentI[17] = -3.0;
			exponentJ[17] = 0.0;
			c[18] = 0.18749904002955;
			exponentI[18] = -3.0;
			exponentJ[18] = 2.0;
			c[19] = 0.00905368030448107;
			exponentI[19] = -2.0;
			exponentJ[19] = 1.0;
			c[20] = 0.285417173048685;
			exponentI[20] = -2.0;
			exponentJ[20] = 2.0;
			c[21] = 0.0329924030996098;
			exponentI[21] = -1.0;
			exponentJ[21] = 0.0;
			c[22] = 0.239897419685483;
			exponentI[22] = -1.0;
			exponentJ[22] = 1.0;
			c[23] = 4.82754995951394;
			exponentI[23] = -1.0;
			exponentJ[23] = 4.0;
			c[24] = -11.8035753702231;
			exponentI[24] = -1.0;
			exponentJ[24] = 5.0;
			c[25] = 0.169490044091791;
			exponentI[25] = 0.0;
			exponentJ[25] = 0.0;
			c[26] = -0.0179967222507787;
			exponentI[26] = 1.0;
			exponentJ[26] = 0.0;
			c[27] = 0.0371810116332674;
			exponentI[27] = 1.0;
			exponentJ[27] = 1.0;
			c[28] = -0.0536288335065096;
			exponentI[28] = 2.0;
			exponentJ[28] = 2.0;
			c[29] = 1.60697101092520;
			exponentI[29] = 2.0;
			exponentJ[29] = 6.0;
			VPHData = new DataCache(c, exponentI, exponentJ)
			{
				Name = "IAPWS IF97 SubRegion 3B data for V=f(P,H)"
			};
		}

		/// <summary>
		/// V(p,s) table of 31 entries per array, paired by index like the other tables.
		/// </summary>
		private void InitializeVPS()
		{
			double[] c = new double[31]
			{
				0.0000591599780322238,
				-0.00185465997137856,
				0.0104190510480013,
				0.0059864730203859,
				-0.771391189901699,
				1.72549765557036,
				-0.000467076079846526,
				0.0134533823384439,
				-0.0808094336805495,
				0.508139374365767,
				0.00128584643361683,
				-1.63899353915435,
				5.86938199318063,
				-2.92466667918613,
				-0.00614076301499537,
				5.76199014049172,
				-12.1613320606788,
				1.67637540957944,
				-7.44135838773463,
				0.0378168091437659,
				4.01432203027688,
				16.0279837479185,
				3.17848779347728,
				-3.58362310304853,
				-1159952.60446827,
				0.199256573577909,
				-0.122270624794624,
				-19.1449143716586,
				-0.0150448002905284,
				14.6407900162154,
				-3.27477787188230
			};
			double[] exponentI = new double[31]
			{
				-12.0,
				-12.0,
				-12.0,
				-12.0,
				-12.0,
				-12.0,
				-10.0,
				-10.0,
				-10.0,
				-10.0,
				-8.0,
				-5.0,
				-5.0,
				-5.0,
				-4.0,
				-4.0,
				-4.0,
				-4.0,
				-3.0,
				-2.0,
				-2.0,
				-2.0,
				-2.0,
				-2.0,
				-2.0,
				0.0,
				0.0,
				0.0,
				1.0,
				1.0,
				2.0
			};
			double[] exponentJ = new double[31]
			{
				0.0,
				1.0,
				2.0,
				3.0,
				5.0,
				6.0,
				0.0,
				1.0,
				2.0,
				4.0,
				0.0,
				1.0,
				2.0,
				3.0,
				0.0,
				1.0,
				2.0,
				3.0,
				1.0,
				0.0,
				1.0,
				2.0,
				3.0,
				4.0,
				12.0,
				0.0,
				1.0,
				2.0,
				0.0,
				2.0,
				2.0
			};
			VPSData = new DataCache(c, exponentI, exponentJ)
			{
				Name = "IAPWS IF97 SubRegion 3B data for V=f(P,S)"
			};
		}

		/// <summary>
		/// Reduces h by 2800 kJ/kg and p by 100 MPa, then shifts both before evaluating. Example: p
		/// = 50 MPa and h = 2500 kJ/kg give eta 0.892857 and pi 0.5, so Tau = 0.172857 and Pi =
		/// 0.798.
		/// </summary>
		internal Temperature TemperaturePH(Pressure pressure, SpecificEnthalpy enthalpy)
		{
			double eta = enthalpy / TPHEnthalpyR;
			double pi = pressure / TPHPressureR;
			// The first call pays for building the table; later calls reuse it.
			if (TPHData == null)
			{
				InitializeTPH();
			}
			DataCache data = TPHData;
			// Tau and Pi must be written just before SumBase, because the cache keeps whatever
			// values the previous call left.
			data.Tau = eta - 0.72;
			data.Pi = pi + 0.298;
			double theta = data.SumBase();
			// Subtracting Temperature.Zero turns the 860 K reference into a difference that can be
			// scaled, and adding Zero back gives a temperature again. So theta = 0.9 yields Zero
			// plus 0.9 of the span up to 860 K.
			return Temperature.Zero + theta * (TPHTemperatureR - Temperature.Zero);
		}

		/// <summary>
		/// Same pattern with entropy divided by 5.3 kJ/(kg K). For example, s = 4.24 gives sigma
		/// 0.8 and Tau = -0.018, and p = 40 MPa gives Pi = 1.16.
		/// </summary>
		internal Temperature TemperaturePS(Pressure pressure, SpecificEntropy entropy)
		{
			double sigma = entropy / TPSEntropyR;
			double pi = pressure / TPSPressureR;
			if (TPSData == null)
			{
				InitializeTPS();
			}
			DataCache data = TPSData;
			data.Tau = sigma - 0.818;
			data.Pi = pi + 0.76;
			double theta = data.SumBase();
			return Temperature.Zero + theta * (TPSTemperatureR - Temperature.Zero);
		}

		/// <summary>
		/// Volume counterpart of TemperaturePH, with the same reductions and Tau shift but a Pi
		/// offset of 0.0661. The sum multiplies 0.0088 m3/kg directly.
		/// </summary>
		internal SpecificVolume SpecificVolumePH(Pressure pressure, SpecificEnthalpy enthalpy)
		{
			double eta = enthalpy / VPHEnthalpyR;
			double pi = pressure / VPHPressureR;
			if (VPHData == null)
			{
				InitializeVPH();
			}
			DataCache data = VPHData;
			data.Tau = eta - 0.72;
			data.Pi = pi + 0.0661;
			return data.SumBase() * VPHSpecificVolumeR;
		}

		/// <summary>
		/// Entropy-based volume: the Tau offset of 0.816 differs from the 0.818 in TemperaturePS,
		/// so the two tables cannot share shifted inputs.
		/// </summary>
		internal SpecificVolume SpecificVolumePS(Pressure pressure, SpecificEntropy entropy)
		{
			double sigma = entropy / VPSEntropyR;
			double pi = pressure / VPSPressureR;
			if (VPSData == null)
			{
				InitializeVPS();
			}
			DataCache data = VPSData;
			data.Tau = sigma - 0.816;
			data.Pi = pi + 0.298;
			return data.SumBase() * VPSSpecificVolumeR;
		}

		/// <summary>
		/// Returns the 3A/3B boundary enthalpy at the given pressure, creating the boundary object
		/// once and reusing it afterwards.
		/// </summary>
		internal SpecificEnthalpy EnthalpyAB(Pressure pressure)
		{
			if (MyABBound == null)
			{
				MyABBound = new Region3ABBoundary();
			}
			return MyABBound.Enthalpy(pressure);
		}

		/// <summary>
		/// Returns the boundary object itself rather than a value, so callers query it directly;
		/// every call after the first returns the same instance.
		/// </summary>
		internal Region23Boundary Region23Boundary()
		{
			if (My23Bound == null)
			{
				My23Bound = new Region23Boundary();
			}
			return My23Bound;
		}
	}
}
