/*
 * Holds fixed physical values for water and the pressure and temperature limits of the regions of
 * the IAPWS-IF97 formulation, each as a typed SI quantity with its unit stated where it is built.
 * Many limits are not given their own number but copy an earlier field, so one value such as
 * MaxIF97Pressure sets the top of several regions at once. Static field initializers run in
 * declaration order, so any field that copies another has to stay below the field it copies, or it
 * would read that field before it is set.
 */
using Velrirel.Numerics.SI;

namespace Velrirel.Steam.Constants
{
   /// <summary>
   /// Constants meant to style like a module.
   /// </summary>
   [Microsoft.VisualBasic.HideModuleName]
   public sealed class Constants
   {
      // Source references.
      internal const string IAPWS = "International Association for the Properties of Water and Steam";
      /// <summary>
      /// Kept as text only; nothing in this class reads these references or the IAPWS name.
      /// </summary>
      internal const string ReferenceMain =
         "International Association for the Properties of Water and Steam, 'Release on the IAPWS Industrial Formulation 1997 for the Thermodynamic Properties of Water and Steam', Erlangen, Germany, September 1997.";
      internal const string ReferenceSaturation =
         "International Association for the Properties of Water and Steam, 'Revised Supplementary Release on Saturation Properties of Ordinary Water Substance', St. Petersburg, Russia, September 1992.";
      /// <summary>
      /// Named aliases for true and false, so internal code can return an outcome that reads as
      /// success or failure.
      /// </summary>
      internal const bool SUCCESS = true;
      internal const bool FAILURE = false;

      // H2O critical and phase-change values.
      public static readonly Temperature CriticalTemperature = new Temperature(647.096, Temperature.Subunit.kelvin);
      public static readonly Pressure CriticalPressure = new Pressure(22.064, Pressure.Subunit.megapascal);
      public static readonly Density CriticalDensity = new Density(322.0, Density.Subunit.kilogram_per_cubic_meter);

      /// <summary>
      /// Also the lower pressure bound of regions 2 and 5, through MinIF97Pressure, R2MinPressure
      /// and R5MinPressure.
      /// </summary>
      public static readonly Pressure TriplePointPressure = new Pressure(0.000611657, Pressure.Subunit.megapascal);
      public static readonly Temperature TriplePointTemperature = new Temperature(273.16, Temperature.Subunit.kelvin);

      // H2O reference values.
      public static readonly MolarMass H2OMoleWt = new MolarMass(18.015268, MolarMass.Subunit.gram_per_mole);
      /// <summary>
      /// The specific gas constant of water as IF97 fixes it (eq. 1): 0.461526 kJ/(kg·K), from
      /// R = 8.31451 kJ/(kmol·K) and a molar mass of 18.015268 kg/kmol.
      /// </summary>
      public static readonly SpecificHeatCapacity GasConstH2O = new SpecificHeatCapacity(0.461526, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);

      /// <summary>
      /// The lowest temperature accepted is 273.15 K, which is 0.01 K below TriplePointTemperature.
      /// </summary>
      public static readonly Temperature MinIF97Temperature = new Temperature(273.15, Temperature.Subunit.kelvin);
      /// <summary>
      /// The pressure limit reuses the triple-point value, so changing TriplePointPressure also
      /// moves this bound and every bound copied from it.
      /// </summary>
      public static readonly Pressure MinIF97Pressure = TriplePointPressure;

      public static readonly Pressure MaxIF97Pressure = new Pressure(100.0, Pressure.Subunit.megapascal);
      public static readonly Temperature MaxIF97Temperature = new Temperature(2273.15, Temperature.Subunit.kelvin);

      // Regions 1, 3: Liquid water.
      public static readonly Temperature Region13Isotherm = new Temperature(623.15, Temperature.Subunit.kelvin);
      /// <summary>
      /// Region 1 is bounded above by the whole-formulation maximum pressure and by the isotherm it
      /// shares with region 3.
      /// </summary>
      internal static readonly Pressure R1MaxPressure = MaxIF97Pressure;
      internal static readonly Temperature R1MaxTemperature = Region13Isotherm;
      internal static readonly Temperature R1MinTemperature = MinIF97Temperature;

      // Regions 2, 5: Water vapor.
      internal static readonly Pressure R2MinPressure = TriplePointPressure;
      internal static readonly Pressure R2MaxPressure = MaxIF97Pressure;
      internal static readonly Temperature R2MinTemperature = TriplePointTemperature;
      /// <summary>
      /// This one temperature is both the top of region 2 and, through Region25Isotherm, the bottom
      /// of region 5.
      /// </summary>
      internal static readonly Temperature R2MaxTemperature = new Temperature(1073.15, Temperature.Subunit.kelvin);
      public static readonly Temperature Region25Isotherm = R2MaxTemperature;

      // R2* boundaries.
      internal static readonly Pressure R2msMaxPressure = new Pressure(10.0, Pressure.Subunit.megapascal);
      internal static readonly Temperature R2msMinTemperature = TriplePointTemperature;

      // R2 boundaries.
      internal static readonly Temperature R23MinTemperature = Region13Isotherm;
      internal static readonly Temperature R23MaxTemperature = new Temperature(863.15, Temperature.Subunit.kelvin);
      internal static readonly Pressure R23MaxPressure = MaxIF97Pressure;
      /// <summary>
      /// R3MinPressure repeats this exact number; the two are separate objects, so a change to one
      /// does not reach the other.
      /// </summary>
      internal static readonly Pressure R23MinPressure = new Pressure(16.5291642526045, Pressure.Subunit.megapascal);

      // Region 3 boundaries.
      internal static readonly Temperature R3MinTemperature = Region13Isotherm;
      /// <summary>
      /// Holds the same value as R23MaxTemperature but is built separately rather than copied, so
      /// the two bounds must be edited together.
      /// </summary>
      internal static readonly Temperature R3MaxTemperature =  new Temperature(863.15, Temperature.Subunit.kelvin);
      internal static readonly Pressure R3MinPressure = new Pressure(16.5291642526045, Pressure.Subunit.megapascal);
      internal static readonly Pressure R3MaxPressure = MaxIF97Pressure;

      public static readonly Temperature SatMinTemperature = MinIF97Temperature;
      public static readonly Temperature SatMaxTemperature = CriticalTemperature;

      /// <summary>
      /// A separate number from TriplePointPressure and slightly lower; this saturation bound is
      /// not copied from the triple-point field.
      /// </summary>
      public static readonly Pressure SatMinPressure = new Pressure(0.000611213, Pressure.Subunit.megapascal);
      public static readonly Pressure SatMaxPressure = CriticalPressure;

      /// <summary>
      /// Limits on enthalpy along the saturation line, both in kJ/kg.
      /// </summary>
      public static readonly SpecificEnthalpy SatMinEnthalpy = new SpecificEnthalpy(0.000611784843298453, SpecificEnthalpy.Subunit.kilojoule_per_kilogram);
      public static readonly SpecificEnthalpy SatMaxEnthalpy = new SpecificEnthalpy(2802.93964704, SpecificEnthalpy.Subunit.kilojoule_per_kilogram);

      // Region 5 boundaries.
      internal static readonly Pressure R5MinPressure = MinIF97Pressure;
      /// <summary>
      /// Region 5 spans from Region25Isotherm up to MaxIF97Temperature but stops at 50 MPa, half of
      /// MaxIF97Pressure.
      /// </summary>
      internal static readonly Pressure R5MaxPressure = new Pressure(50.0, Pressure.Subunit.megapascal);
      internal static readonly Temperature R5MinTemperature = Region25Isotherm;
      internal static readonly Temperature R5MaxTemperature = MaxIF97Temperature;
   }
}
