/*
 * Solves the state of water and steam from a pair of known properties using the IAPWS-IF97 region
 * scheme, then exposes the solved properties. Each SetState overload resets the shared SteamData
 * record, stores its two inputs and calls a matching private Solve method. That method may first
 * pull inputs lying just outside the two-phase band onto its edge. It then either evaluates
 * Region4 directly from quality or brackets the unknown temperature or pressure and bisects it
 * through an Iterate overload. The solvers finish by calling setPhase and report success by
 * whether a region other than NoRegion was recorded. The nested SteamAccess routes each property
 * evaluation to the IF97 formula for the given region, and the Add methods shift one property of a
 * solved state and re-solve while holding a second one.
 */
using System;
using Microsoft.VisualBasic;
using Velrirel;

namespace Velrirel.Steam
{

    /// <summary>
    /// One instance holds exactly one state at a time in MySteamData; every SetState, Add or
    /// re-solve overwrites that record in place, so keeping two states needs two instances or a
    /// copy made with the Steam97(Steam97) constructor.
    /// </summary>
    [CLSCompliantAttribute(true)]
    public sealed class Steam97
    {
        #region External Constants

        /// <summary>
        /// Success and Failure name the two boolean results returned by the solve and validation
        /// methods; m_Forced is reset to Failure before each SetState solve.
        /// </summary>
        const bool Success = true;
        const bool Failure = false;

        /// <summary>
        /// MinTolerance (1.0E-04) is the default relative snap factor for every property in the
        /// parameterless constructor and also serves as a clamp limit in the tolerance setters,
        /// alongside MaxTolerance.
        /// </summary>
        private const double MinTolerance = 1.0E-04;
        private const double MaxTolerance = 1E-10;
        /// <summary>
        /// Default iteration cap for the bisection loops; the MaximumIterationCount setter keeps
        /// later values within 20 to 250, and 50 already lies inside that range.
        /// </summary>
        private const int InitMaxIterCount = 50;
        private const string ERR_Unhandled = "An unhandled exception has occured.";

        #endregion

        #region Local Constants

        /// <summary>
        /// Sentinel used for failed results: quality, latent heat, heat capacity and the Invalid*
        /// quantities below all carry -1 after a failure, and the solvers detect a failed bisection
        /// by comparing its result with InvalidTemperature or InvalidPressure.
        /// </summary>
        private const double InvalidValue = -1.0;

        #endregion

        #region Local Data Members

        /// <summary>
        /// Relative convergence bounds for the bisection loops; each loop reads the stored value as
        /// a plain number in a fixed unit (m3/kg, kJ/kg or kJ/(kg K)) and compares it with
        /// |computed - target| / target.
        /// </summary>
        private Numerics.SI.SpecificVolume m_SpecificVolumeTolerance;
        /// <summary>
        /// Shared defaults assigned to each new instance; read in the units the loops use, 1.0E-07
        /// means a relative error of one part in ten million ends a bisection.
        /// </summary>
        private static Numerics.SI.SpecificEnthalpy InitHTolerance = new Numerics.SI.SpecificEnthalpy(1.0E-07, Numerics.SI.SpecificEnthalpy.Subunit.kilojoule_per_kilogram);
        private static Numerics.SI.SpecificVolume InitVTolerance = new Numerics.SI.SpecificVolume(1.0E-07, Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram);
        private static Numerics.SI.SpecificEntropy InitSTolerance = new Numerics.SI.SpecificEntropy(1.0E-07, Numerics.SI.SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin);
        private Numerics.SI.SpecificEnthalpy m_EnthalpyTolerance;
        private Numerics.SI.SpecificEntropy m_EntropyTolerance;
        /// <summary>
        /// Cap shared by every Iterate overload; a loop whose counter reaches it reports failure
        /// through the -1 sentinel instead of returning its last midpoint.
        /// </summary>
        private Int32 m_MaxIterations;
        /// <summary>
        /// Recomputed by setPhase from the recorded region and the final temperature and pressure
        /// after each solve; it stays Unknown until a solve succeeds.
        /// </summary>
        private Thermo.Phase m_Phase;
        /// <summary>
        /// When true, SolvePT, SolvePH, SolvePV, SolvePS, SolveTV, SolveTH and SolveTS first call
        /// their force*toSaturation helper, which can move an input lying within a small relative
        /// gap outside the two-phase band onto its edge.
        /// </summary>
        private Boolean m_ForceSaturation;
        /// <summary>
        /// Holds what the last snap helper returned, so true means the inputs were adjusted before
        /// solving; it is exposed read-only through Forced.
        /// </summary>
        private Boolean m_Forced;
        /// <summary>
        /// Relative snap gaps, one per property, each multiplied by the edge value it is compared
        /// with; e.g. a factor of 1.0E-04 against an edge value of 2000 allows a gap below 0.2 in
        /// the same unit.
        /// </summary>
        private Double m_PressureSatFactor;
        private Double m_TemperatureSatFactor;
        private Double m_EntropySatFactor;
        private Double m_EnthalpySatFactor;
        private Double m_VolumeSatFactor;
        /// <summary>
        /// When true, a SetState whose solve ends with NoRegion throws; when false the failed state
        /// is kept and callers test IsValid instead.
        /// </summary>
        private Boolean m_ExceptionOnInvalid;

        /// <summary>
        /// Failure values stored or returned by the solvers and properties, all -1 in their base
        /// unit; equality with these, not a sign test, is how failed bisections are recognised.
        /// </summary>
        private static Numerics.SI.Temperature InvalidTemperature = new Numerics.SI.Temperature(InvalidValue, Numerics.SI.Temperature.Subunit.kelvin);
        private static Numerics.SI.SpecificEnthalpy InvalidSpecificEnthalpy = new Numerics.SI.SpecificEnthalpy(InvalidValue, Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram);
        private static Numerics.SI.SpecificHeatCapacity InvalidSpecificHeatCapacity = new Numerics.SI.SpecificHeatCapacity(InvalidValue, Numerics.SI.SpecificHeatCapacity.Subunit.joule_per_kilogram_kelvin);
        private static Numerics.SI.Pressure InvalidPressure = new Numerics.SI.Pressure(InvalidValue, Numerics.SI.Pressure.Subunit.pascal);

        /// <summary>
        /// SA evaluates region formulas, R4 supplies the band edges and Region4 results used by the
        /// solvers, MySteamData is the single mutable state every solver updates through a ref
        /// local, and MyTransport stays null until a transport property is first read.
        /// </summary>
        private SteamAccess SA;
        private Saturation R4;
        private SteamData MySteamData;
        private Transport.Transport MyTransport;
        #endregion

        #region Constructors

        /// <summary>
        /// Each state constructor chains to the parameterless one so tolerances, helpers and a
        /// NoRegion record exist before SetState runs; because ExceptionOnInvalid starts true, an
        /// input pair that cannot be solved makes the constructor itself throw.
        /// </summary>
        public Steam97(Numerics.SI.Pressure pressure, Numerics.SI.Temperature temperature) : this()
        {
            SetState(pressure, temperature);
        }

        public Steam97(Numerics.SI.Pressure pressure, Numerics.SI.SpecificVolume specificVolume) : this()
        {
            SetState(pressure, specificVolume);
        }

        public Steam97(Numerics.SI.Pressure pressure, Numerics.SI.SpecificEnthalpy enthalpy) : this()
        {
            SetState(pressure, enthalpy);
        }

        public Steam97(Numerics.SI.Pressure pressure, Numerics.SI.SpecificEntropy entropy) : this()
        {
            SetState(pressure, entropy);
        }

        /// <summary>
        /// The quality must pass R4.ValidateQuality inside SolvePQ, otherwise the constructor
        /// throws through SetState.
        /// </summary>
        public Steam97(Numerics.SI.Pressure pressure, double quality) : this()
        {
            SetState(pressure, quality);
        }

        public Steam97(Numerics.SI.Temperature temperature, Numerics.SI.SpecificVolume specificVolume) : this()
        {
            SetState(temperature, specificVolume);
        }

        public Steam97(Numerics.SI.Temperature temperature, Numerics.SI.SpecificEntropy entropy) : this()
        {
            SetState(temperature, entropy);
        }

        public Steam97(Numerics.SI.Temperature temperature, double quality) : this()
        {
            SetState(temperature, quality);
        }

        private Steam97(Numerics.SI.SpecificEnthalpy enthalpy, double quality) : this()
        {
            SetState(enthalpy, quality);
        }

        /// <summary>
        /// Starts from the default settings: tolerances of 1.0E-07, a cap of 50 iterations,
        /// snapping enabled, every snap factor at 1.0E-04 and throwing on invalid states. The
        /// record starts in NoRegion, so IsValid is false until a SetState succeeds.
        /// </summary>
        public Steam97()
        {
            //Data Members
            m_SpecificVolumeTolerance = InitVTolerance;
            m_EnthalpyTolerance = InitHTolerance;
            m_EntropyTolerance = InitSTolerance;
            m_MaxIterations = InitMaxIterCount;
            m_Phase = Thermo.Phase.Unknown;
            m_ForceSaturation = true;
            m_Forced = false;
            m_PressureSatFactor = MinTolerance;
            m_TemperatureSatFactor = MinTolerance;
            m_EntropySatFactor = MinTolerance;
            m_EnthalpySatFactor = MinTolerance;
            m_VolumeSatFactor = MinTolerance;
            m_ExceptionOnInvalid = true;

            // SA and R4 are created once here and reused by every later solve on this instance.
            SA = new SteamAccess();
            R4 = new Saturation();

            MySteamData = new SteamData();
            // NoRegion marks the record as holding no solved state; the SET helpers and the
            // transport properties refuse to work while it stays so.
            MySteamData.Region = Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Rebuilds a state from another instance instead of copying its fields: a two-phase source
        /// is re-solved from pressure and quality, any other from pressure and temperature. The
        /// copy therefore gets this instance's default settings, not the source's tolerances or
        /// flags.
        /// </summary>
        public Steam97(Steam97 steam) : this()
        {
            if (steam == null)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrNullArgument, new NullReferenceException());
            }

            // Unknown and Invalid sources hold no solved pressure and temperature to rebuild from,
            // so they are rejected with distinct messages.
            if (steam.Phase == Thermo.Phase.Unknown)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamPhaseUnknown);
            }
            if (steam.Phase == Thermo.Phase.Invalid)
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamPhaseInvalid);
            }

            // Inside the two-phase band pressure and temperature are tied together and cannot
            // locate a point on their own, so quality is carried over for that case.
            if (steam.Phase == Thermo.Phase.TwoPhase)
            {
                SetState(steam.Pressure, steam.Quality);
            } 
            else
            {
                SetState(steam.Pressure, steam.Temperature);
            }
        }

        #endregion

        #region Solver Methods
        /// <summary>
        /// Pattern shared by every SetState: clear the record to zero first, so the two inputs
        /// written after it are untouched by the clear; reset m_Forced; store the inputs; solve;
        /// and throw with the inputs in base units when the solve fails and ExceptionOnInvalid is
        /// set.
        /// </summary>
        public void SetState(Numerics.SI.Pressure pressure, Numerics.SI.Temperature temperature)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Pressure = pressure;
            MySteamData.Temperature = temperature;
            Check = SolvePT();
            if (m_ExceptionOnInvalid && !Check)
            {
                // The message quotes the caller's arguments, not the values left in the record,
                // which may have been snapped or overwritten by the solve.
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", P:" + pressure[Numerics.SI.Pressure.Subunit.pascal] + " Pa, T:" + temperature[Numerics.SI.Temperature.Subunit.kelvin] + " K");
            }
        }

        /// <summary>
        /// Same pattern with pressure and specific volume; SolvePV chooses between the two-phase
        /// band and a temperature bisection.
        /// </summary>
        public void SetState(Numerics.SI.Pressure pressure, Numerics.SI.SpecificVolume specificVolume)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Pressure = pressure;
            MySteamData.SpecificVolume = specificVolume;
            Check = SolvePV();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", P:" + pressure[Numerics.SI.Pressure.Subunit.pascal] + " Pa, V:" + specificVolume[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram] + " m3/kg");
            }
        }

        /// <summary>
        /// Same pattern with pressure and enthalpy; the message gives enthalpy in J/kg while the
        /// bisection tolerance is read in kJ/kg.
        /// </summary>
        public void SetState(Numerics.SI.Pressure pressure, Numerics.SI.SpecificEnthalpy enthalpy)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;
            bool Check;

            MySteamData.Pressure = pressure;
            MySteamData.Enthalpy = enthalpy;
            Check = SolvePH();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", P:" + pressure[Numerics.SI.Pressure.Subunit.pascal] + " Pa, H:" + enthalpy[Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram] + " J/kg");
            }
        }

        /// <summary>
        /// Same pattern with pressure and entropy; SolvePS may snap the entropy before the band
        /// test.
        /// </summary>
        public void SetState(Numerics.SI.Pressure pressure, Numerics.SI.SpecificEntropy entropy)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Pressure = pressure;
            MySteamData.Entropy = entropy;
            Check = SolvePS();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", P:" + pressure[Numerics.SI.Pressure.Subunit.pascal] + " Pa, S:" + entropy[Numerics.SI.SpecificEntropy.Subunit.joule_per_kilogram_kelvin] + " J/(kg-K)");
            }
        }

        /// <summary>
        /// No iteration is involved here: SolvePQ fails unless R4 accepts both the quality and the
        /// pressure.
        /// </summary>
        public void SetState(Numerics.SI.Pressure pressure, double quality)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Pressure = pressure;
            MySteamData.Quality = quality;
            Check = SolvePQ();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", P:" + pressure[Numerics.SI.Pressure.Subunit.pascal] + " Pa, Q:" + quality);
            }
        }

        /// <summary>
        /// Temperature and specific volume fix the state through a pressure search in SolveTV, or
        /// through quality when the volume lies inside the band.
        /// </summary>
        public void SetState(Numerics.SI.Temperature temperature, Numerics.SI.SpecificVolume specificVolume)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Temperature = temperature;
            MySteamData.SpecificVolume = specificVolume;
            Check = SolveTV();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", T:" + temperature[Numerics.SI.Temperature.Subunit.kelvin] + " K, V:" + specificVolume[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram] + " m3/kg");
            }
        }

        /// <summary>
        /// SolveTH treats this pair only as a two-phase state, so an enthalpy outside the band at
        /// this temperature fails, and with ExceptionOnInvalid set this throws.
        /// </summary>
        public void SetState(Numerics.SI.Temperature temperature, Numerics.SI.SpecificEnthalpy enthalpy)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Temperature = temperature;
            MySteamData.Enthalpy = enthalpy;
            Check = SolveTH();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", T:" + temperature[Numerics.SI.Temperature.Subunit.kelvin] + " K, H:" + enthalpy[Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram] + " J/kg");
            }
        }

        /// <summary>
        /// SolveTS rejects temperatures outside the Region 2 limits before any search.
        /// </summary>
        public void SetState(Numerics.SI.Temperature temperature, Numerics.SI.SpecificEntropy entropy)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Temperature = temperature;
            MySteamData.Entropy = entropy;
            Check = SolveTS();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", T:" + temperature[Numerics.SI.Temperature.Subunit.kelvin] + " K, S:" + entropy[Numerics.SI.SpecificEntropy.Subunit.joule_per_kilogram_kelvin] + " J/(kg-K)");
            }
        }

        /// <summary>
        /// Direct two-phase evaluation through SolveTQ once R4 accepts both inputs.
        /// </summary>
        public void SetState(Numerics.SI.Temperature temperature, double quality)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Temperature = temperature;
            MySteamData.Quality = quality;
            Check = SolveTQ();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", T:" + temperature[Numerics.SI.Temperature.Subunit.kelvin] + " K, Q:" + quality);
            }
        }

        private void SetState(Numerics.SI.SpecificEnthalpy enthalpy, double quality)
        {
            MySteamData.clear(0.0);

            m_Forced = Failure;

            bool Check;

            MySteamData.Enthalpy = enthalpy;

            MySteamData.Quality = quality;
            Check = SolveHQ();
            if (m_ExceptionOnInvalid && !Check)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamFinalStateInvalid + ", H:" + enthalpy[Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram] + " J/kg, Q:" + quality);
            }
        }

        /// <summary>
        /// Direct evaluation with no iteration: optional snapping, a region lookup for the possibly
        /// snapped pair, then enthalpy, entropy, volume and heat capacity from SA. Quality and
        /// latent heat are set to -1 because a single-phase point has neither. When the pair falls
        /// in no region the record is cleared with -1 and false is returned.
        /// </summary>
        private bool SolvePT()
        {
            // The ref local aliases the MySteamData field, so each assignment below updates the
            // stored record directly.
            ref SteamData Sdata = ref MySteamData;

            // Snapping must run before getRegion: when both inputs are within their relative
            // factors of the values R4 gives, temperature and pressure are replaced and the region
            // lookup then sees the adjusted pair.
            if (m_ForceSaturation)
            {
                m_Forced = forcePTtoSaturation();
            }

            Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);

            if (Sdata.Region != Enumerations.IF97Region.NoRegion)
            {
                Sdata.Enthalpy = SA.Enthalpy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                Sdata.Entropy = SA.Entropy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                Sdata.SpecificVolume = SA.SpecificVolume(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                Sdata.LatentHeat = InvalidSpecificEnthalpy;
                Sdata.Quality = InvalidValue;
            }
            else
            {
                // Failure paths across the solvers clear with -1, while SetState starts each solve
                // from a clear with 0.
                Sdata.clear(-1.0);
            }
            // Called on both paths so Phase always matches the region just recorded, including
            // Unknown after a failure.
            setPhase();
            // IsValid later applies this same region test to the stored record.
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }
        /// <summary>
        /// Finds temperature from pressure and enthalpy. When R4 accepts the pressure, the enthalpy
        /// is compared with R4's liquid and vapour enthalpies at R4's temperature for that
        /// pressure: inside that band only quality is found; below or above it, the temperature
        /// search is bracketed on the matching side of that temperature. When the pressure is
        /// rejected the whole range from the IF97 minimum to the Region 2 maximum is searched.
        /// </summary>
        private bool SolvePH()
        {
            ref SteamData Sdata = ref MySteamData;

            int Iter = 0;

            bool ValidPressure;
            bool SolutionSet;
            // This check decides whether the band test is possible at all; outside R4's pressure
            // range only the full-range temperature bisection is tried.
            ValidPressure = R4.ValidatePressure(Sdata.Pressure);

            SolutionSet = false;

            Numerics.SI.Temperature minT;
            Numerics.SI.Temperature maxT;

            minT = default(Numerics.SI.Temperature);
            maxT = default(Numerics.SI.Temperature);
            Numerics.SI.Temperature temp;

            if (ValidPressure)
            {
                // When it fires, an enthalpy just above the vapour edge or just below the liquid
                // edge is set onto that edge and the temperature is set as well, so the inclusive
                // band test below takes the two-phase branch.
                if (m_ForceSaturation)
                {
                    m_Forced = forcePHtoSaturation();
                }

                // This temperature is both the Region4 temperature for the band branch and the
                // shared bracket end for the single-phase searches.
                Numerics.SI.Temperature TempSat = R4.Temperature(Sdata.Pressure);
                Numerics.SI.SpecificEnthalpy LiqEnth = R4.LiquidEnthalpy(TempSat);
                Numerics.SI.SpecificEnthalpy VapEnth = R4.VaporEnthalpy(TempSat);

                // Inclusive bounds: an enthalpy exactly on either edge, as left by snapping,
                // counts as two-phase.
                if (Sdata.Enthalpy >= LiqEnth && Sdata.Enthalpy <= VapEnth)//converged on a solution set already
                {
                    SolutionSet = true;
                    Sdata.Region = Enumerations.IF97Region.Region4;
                    Sdata.Temperature = TempSat;
                    // Quality is found by bisecting the linear mix of the two enthalpies; with a
                    // liquid value 400, vapour value 2700 and target 1550, the first midpoint 0.5
                    // gives 1550 exactly and is returned.
                    Sdata.Quality = Iterate(Sdata.Enthalpy, Sdata.Temperature, ref Iter);
                    Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                    Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                    // Heat capacity is stored as the -1 sentinel in the two-phase region, and
                    // latent heat is the vapour minus liquid enthalpy at this temperature.
                    Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                    Sdata.LatentHeat = VapEnth - LiqEnth;
                }
                else if (Sdata.Enthalpy < LiqEnth)//below saturation enthalpy
                {
                    // Enthalpy below the liquid edge needs a lower temperature at this pressure,
                    // so R4's temperature becomes the upper end of the bracket.
                    minT = Constants.Constants.MinIF97Temperature;
                    maxT = TempSat;
                }
                else if (Sdata.Enthalpy > VapEnth)//above saturation enthalpy
                {
                    // Enthalpy above the vapour edge needs a higher temperature, so the bracket
                    // runs from R4's temperature up to the Region 2 maximum.
                    minT = TempSat;
                    maxT = Constants.Constants.R2MaxTemperature;
                }
            }
            else
            {
                // Without a band test the bracket spans the IF97 minimum to the Region 2 maximum,
                // and the bisection relies on enthalpy rising with temperature over that span.
                minT = Constants.Constants.MinIF97Temperature;
                maxT = Constants.Constants.R2MaxTemperature;
            }

            if (!SolutionSet)
            {
                // A non-positive enthalpy, a midpoint in NoRegion or reaching the iteration cap
                // all come back as InvalidTemperature, which sends the state to the clear branch.
                temp = Iterate(Sdata.Enthalpy, Sdata.Pressure, minT, maxT, ref Iter);
                if (temp != InvalidTemperature)
                {
                    Sdata.Temperature = temp;

                    // The region is looked up again from the solved temperature because the
                    // bracket may cross region boundaries and the property calls below need the
                    // region of the final point.
                    Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);

                    Sdata.Entropy = SA.Entropy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.SpecificVolume = SA.SpecificVolume(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.LatentHeat = InvalidSpecificEnthalpy;
                }
                else
                {
                    Sdata.clear(-1.0);
                }
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Finds temperature from pressure and specific volume with the same structure as SolvePH:
        /// a band test against R4's liquid and vapour volumes when R4 accepts the pressure, a
        /// two-phase quality result inside the band, and a temperature bisection bracketed on the
        /// matching side otherwise.
        /// </summary>
        private bool SolvePV()
        {
            ref SteamData Sdata = ref MySteamData;

            int Iter = 0;
            bool ValidPressure, SolutionSet;

            Numerics.SI.Temperature minT;
            Numerics.SI.Temperature maxT;
            minT = default(Numerics.SI.Temperature);
            maxT = default(Numerics.SI.Temperature);

            ValidPressure = R4.ValidatePressure(Sdata.Pressure);

            SolutionSet = false;

            if (ValidPressure)
            {
                if (m_ForceSaturation)
                {
                    m_Forced = forcePVtoSaturation();
                }

                Numerics.SI.Temperature TempSat = R4.Temperature(Sdata.Pressure);
                // R4 returns densities here; the explicit casts turn them into specific volumes so
                // they can be compared with the stored specific volume.
                Numerics.SI.SpecificVolume VolLiq = (Numerics.SI.SpecificVolume)R4.LiquidDensity(TempSat);
                Numerics.SI.SpecificVolume VolVap = (Numerics.SI.SpecificVolume)R4.VaporDensity(TempSat);

                if (Sdata.SpecificVolume >= VolLiq && Sdata.SpecificVolume <= VolVap)//converged on sol'n set already
                {
                    Sdata.Region = Enumerations.IF97Region.Region4;
                    Sdata.Temperature = TempSat;
                    // Quality comes from bisecting the linear mix of the liquid and vapour volumes
                    // at this temperature; a volume outside that pair returns -1 without
                    // iterating.
                    Sdata.Quality = Iterate(Sdata.SpecificVolume, Sdata.Temperature, ref Iter);
                    Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                    Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                    Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                    // Latent heat is taken from R4 here rather than as an enthalpy difference as
                    // in SolvePH.
                    Sdata.LatentHeat = R4.LatentHeat(TempSat);
                    SolutionSet = true;
                }
                else if (Sdata.SpecificVolume < VolLiq)//below saturation vol'e
                {
                    minT = Constants.Constants.MinIF97Temperature;
                    maxT = TempSat;
                }
                else if (Sdata.SpecificVolume > VolVap)//above saturation vol'e
                {
                    minT = TempSat;
                    maxT = Constants.Constants.R2MaxTemperature;
                }
            }
            else
            {
                // When R4 rejects the pressure the lower bracket end is R1MinTemperature, not the
                // MinIF97Temperature used by SolvePH.
                minT = Constants.Constants.R1MinTemperature;
                maxT = Constants.Constants.R2MaxTemperature;
            }

            if (!SolutionSet)
            {
                // The bisection result is written straight into the record, and the comparison
                // with InvalidTemperature below decides between filling properties and clearing.
                Sdata.Temperature = Iterate(Sdata.SpecificVolume, Sdata.Pressure, minT, maxT, ref Iter);
                if (Sdata.Temperature != InvalidTemperature)
                {
                    // Single-phase results store -1 for quality so callers can tell them from
                    // two-phase states.
                    Sdata.Quality = InvalidValue;
                    Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);
                    Sdata.Enthalpy = SA.Enthalpy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.Entropy = SA.Entropy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.LatentHeat = InvalidSpecificEnthalpy;
                }
                else
                {
                    Sdata.clear(-1.0);
                }
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Pure two-phase evaluation: temperature from the pressure through R4, then entropy,
        /// enthalpy, volume and latent heat from temperature and quality, with no iteration. If
        /// either validation fails the record is cleared and false is returned.
        /// </summary>
        private bool SolvePQ()
        {
            ref SteamData Sdata = ref MySteamData;

            if (R4.ValidateQuality(Sdata.Quality) && R4.ValidatePressure(Sdata.Pressure))
            {
                Sdata.Region = Enumerations.IF97Region.Region4;
                Sdata.Temperature = R4.Temperature(Sdata.Pressure);
                Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
            }
            else
            {
                Sdata.clear(-1.0);
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Finds temperature from pressure and entropy in the same way as SolvePH, with the bracket
        /// limits taken from the Region 2 temperature range. Inside the band only quality is found;
        /// otherwise a temperature bisection runs between R4's temperature and the matching Region
        /// 2 limit.
        /// </summary>
        private bool SolvePS()
        {
            ref SteamData Sdata = ref MySteamData;

            bool ValidPressure;
            bool SolutionSet;

            Numerics.SI.Temperature minT;
            Numerics.SI.Temperature maxT;
            minT = default(Numerics.SI.Temperature);
            maxT = default(Numerics.SI.Temperature);

            int Iter = 0;

            ValidPressure = R4.ValidatePressure(Sdata.Pressure);

            SolutionSet = false;

            if (ValidPressure)
            {
                if (m_ForceSaturation)
                {
                    // An entropy just outside either edge is moved onto it here, and the
                    // temperature is then assigned by the band branch below.
                    m_Forced = forcePStoSaturation();
                }

                Numerics.SI.Temperature TempSat = R4.Temperature(Sdata.Pressure);
                Numerics.SI.SpecificEntropy EntrLiq = R4.LiquidEntropy(TempSat);
                Numerics.SI.SpecificEntropy EntrVap = R4.VaporEntropy(TempSat);

                // Inclusive band test as in SolvePH, so an entropy snapped exactly onto an edge
                // lands in the two-phase branch.
                if (Sdata.Entropy >= EntrLiq && Sdata.Entropy <= EntrVap)
                {
                    Sdata.Region = Enumerations.IF97Region.Region4;
                    Sdata.Temperature = TempSat;
                    Sdata.Quality = Iterate(Sdata.Entropy, Sdata.Temperature, ref Iter);
                    Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                    Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                    Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
                    Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                    SolutionSet = true;
                }
                else if (Sdata.Entropy < EntrLiq)//{below saturation entropy}
                {
                    // Entropy below the liquid edge needs a lower temperature at this pressure, so
                    // the bracket ends at R4's temperature.
                    minT = Constants.Constants.R2MinTemperature;
                    maxT = TempSat;
                }
                else
                {
                    // No condition is needed here: the two earlier tests leave only entropies
                    // above the vapour edge.
                    minT = TempSat;
                    maxT = Constants.Constants.R2MaxTemperature;
                }
            }
            else
            {
                minT = Constants.Constants.R2MinTemperature;
                maxT = Constants.Constants.R2MaxTemperature;
            }

            if (!SolutionSet)
            {
                // The entropy bisection ends on its own tolerance test inside the loop; a
                // non-positive entropy or reaching the cap gives InvalidTemperature.
                Sdata.Temperature = Iterate(Sdata.Entropy, Sdata.Pressure, minT, maxT, ref Iter);
                if (Sdata.Temperature != InvalidTemperature)
                {
                    Sdata.Quality = InvalidValue;
                    Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);
                    Sdata.Enthalpy = SA.Enthalpy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.SpecificVolume = SA.SpecificVolume(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.LatentHeat = InvalidSpecificEnthalpy;
                }
                else
                {
                    Sdata.clear(-1.0);
                }
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Finds pressure from temperature and specific volume. When R4 accepts the temperature,
        /// the volume is compared with R4's liquid and vapour volumes there: inside the band
        /// pressure comes from R4 and quality is bisected; a larger volume than the vapour edge
        /// brackets pressure below R4's pressure and a smaller one brackets it above. When R4
        /// rejects the temperature the bracket spans the Region 2 pressure limits.
        /// </summary>
        private bool SolveTV()
        {
            ref SteamData Sdata = ref MySteamData;

            int Iter = 0;
            bool ValidTemp, SolutionSet;
            Numerics.SI.Pressure minP;
            Numerics.SI.Pressure maxP;
            minP = default(Numerics.SI.Pressure);
            maxP = default(Numerics.SI.Pressure);

            ValidTemp = R4.ValidateTemperature(Sdata.Temperature);

            SolutionSet = false;

            if (ValidTemp)
            {
                if (m_ForceSaturation)
                {
                    m_Forced = forceTVtoSaturation();
                }

                Numerics.SI.SpecificVolume VolLiq = (Numerics.SI.SpecificVolume)R4.LiquidDensity(Sdata.Temperature);
                Numerics.SI.SpecificVolume VolVap = (Numerics.SI.SpecificVolume)R4.VaporDensity(Sdata.Temperature);
                // presSat serves only as a bracket end for the single-phase cases below.
                Numerics.SI.Pressure presSat = R4.Pressure(Sdata.Temperature);


                if (Sdata.SpecificVolume >= VolLiq && Sdata.SpecificVolume <= VolVap)
                {
                    Sdata.Pressure = R4.Pressure(Sdata.Temperature);
                    Sdata.Region = Enumerations.IF97Region.Region4;
                    Sdata.Quality = Iterate(Sdata.SpecificVolume, Sdata.Temperature, ref Iter);
                    Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                    Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                    Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
                    Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                    SolutionSet = true;
                }
                else if (Sdata.SpecificVolume > VolVap)//high volume, low pressure region
                {
                    // A volume above the vapour edge needs a lower pressure at this temperature,
                    // so the search runs from the Region 2 minimum up to presSat.
                    minP = Constants.Constants.R2MinPressure;
                    maxP = presSat;
                }
                else//low volume, high pressure region
                {
                    minP = presSat;
                    maxP = Constants.Constants.R2MaxPressure;
                }

            }
            else
            {
                minP = Constants.Constants.R2MinPressure;
                maxP = Constants.Constants.R2MaxPressure;
            }

            if (!SolutionSet)
            {
                // The pressure bisection first checks that the target volume lies between the
                // volumes at the two bracket ends and returns InvalidPressure when it does not, so
                // an unreachable volume fails before any iteration.
                Sdata.Pressure = Iterate(Sdata.SpecificVolume, Sdata.Temperature, minP, maxP, ref Iter);
                if (Sdata.Pressure != InvalidPressure)
                {
                    // A NoRegion result clears the record; for any other region except Region4 the
                    // single-phase properties are filled in.
                    Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);

                    if (Sdata.Region != Enumerations.IF97Region.NoRegion)
                    {
                        if (Sdata.Region != Enumerations.IF97Region.Region4)
                        {
                            Sdata.Enthalpy = SA.Enthalpy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                            Sdata.Entropy = SA.Entropy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                            Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                            Sdata.LatentHeat = InvalidSpecificEnthalpy;
                            Sdata.Quality = InvalidValue;
                        }
                    }
                    else
                    {
                        Sdata.clear(-1.0);
                    }
                }
                else
                {
                    Sdata.clear(-1.0);
                }

            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Solves temperature with enthalpy as a two-phase state only: after optional snapping,
        /// quality is bisected from the enthalpy at this temperature, and pressure, entropy, volume
        /// and latent heat follow from R4. A result outside 0..1, including the -1 returned for an
        /// enthalpy outside the band, clears the record and fails.
        /// </summary>
        private bool SolveTH()
        {
            ref SteamData Sdata = ref MySteamData;

            int Iter = 0;

            // A temperature that R4 rejects is cleared at once, before any snapping or iteration.
            if (!R4.ValidateTemperature(Sdata.Temperature))
            {
                Sdata.clear(-1.0);
            }
            else
            {
                if (m_ForceSaturation)
                {
                    m_Forced = forceTHtoSaturation();
                }

                Sdata.Quality = Iterate(Sdata.Enthalpy, Sdata.Temperature, ref Iter);

                // ValidateQuality is this class's own inclusive 0..1 test, not R4's.
                if (ValidateQuality(Sdata.Quality))
                {
                    Sdata.Pressure = R4.Pressure(Sdata.Temperature);
                    Sdata.Region = Enumerations.IF97Region.Region4;
                    Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                    Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                    Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
                    Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                }
                else
                {
                    Sdata.clear(-1.0);

                }
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        /// <summary>
        /// Direct two-phase evaluation from temperature and quality: pressure from R4 at that
        /// temperature, then entropy, enthalpy, volume and latent heat, with no iteration.
        /// </summary>
        private bool SolveTQ()
        {
            ref SteamData Sdata = ref MySteamData;

            if (R4.ValidateQuality(Sdata.Quality) && R4.ValidateTemperature(Sdata.Temperature))
            {
                Sdata.Region = Enumerations.IF97Region.Region4;
                Sdata.Pressure = R4.Pressure(Sdata.Temperature);
                Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
                Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
            }
            else
            {
                Sdata.clear(-1.0);
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        private bool SolveHQ()
        {
            ref SteamData Sdata = ref MySteamData;

            if (ValidateQuality(Sdata.Quality))
                return Failure;
            return Success;
        }

        /// <summary>
        /// Finds pressure from temperature and entropy. Temperatures outside the Region 2 limits
        /// fail at once, with setPhase called before that early return so Phase reads Unknown. When
        /// R4 accepts the temperature, entropies inside the liquid-vapour band give a two-phase
        /// state; above the vapour edge pressure is searched between the IF97 minimum and R4's
        /// pressure, and below the liquid edge between R4's pressure and the IF97 maximum.
        /// </summary>
        private bool SolveTS()
        {
            ref SteamData Sdata = ref MySteamData;

            Numerics.SI.Pressure minP;
            Numerics.SI.Pressure maxP;
            int Iter = 0;
            bool ValidTemp, SolutionSet;

            if (Sdata.Temperature < Constants.Constants.R2MinTemperature || Sdata.Temperature > Constants.Constants.R2MaxTemperature)
            {
                // This early path clears and returns without running the snap helper or any
                // search.
                Sdata.clear(-1);
                setPhase();
                return Failure;
            }
            else
            {
                minP = default(Numerics.SI.Pressure);
                maxP = default(Numerics.SI.Pressure);
                ValidTemp = R4.ValidateTemperature(Sdata.Temperature);

                SolutionSet = false;

                if (ValidTemp)
                {
                    if (m_ForceSaturation)
                    {
                        m_Forced = forceTStoSaturation();
                    }

                    Numerics.SI.Pressure presSat = R4.Pressure(Sdata.Temperature);
                    Numerics.SI.SpecificEntropy EntrLiq = R4.LiquidEntropy(Sdata.Temperature);
                    Numerics.SI.SpecificEntropy EntrVap = R4.VaporEntropy(Sdata.Temperature);

                    if (Sdata.Entropy >= EntrLiq && Sdata.Entropy <= EntrVap)
                    {
                        SolutionSet = true;
                        Sdata.Region = Enumerations.IF97Region.Region4;
                        Sdata.Pressure = R4.Pressure(Sdata.Temperature);
                        Sdata.Quality = Iterate(Sdata.Entropy, Sdata.Temperature, ref Iter);
                        Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                        Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                        Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                        Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
                    }
                    else if (Sdata.Entropy > EntrVap)//{below saturation vol'e}
                    {
                        minP = Constants.Constants.MinIF97Pressure;
                        maxP = presSat;
                    }
                    else if (Sdata.Entropy < EntrLiq)//{above saturation vol'e}
                    {
                        // Entropy below the liquid edge needs a higher pressure, so presSat
                        // becomes the lower end of the bracket.
                        minP = presSat;
                        maxP = Constants.Constants.MaxIF97Pressure;
                    }

                }
                else
                {
                    minP = Constants.Constants.MinIF97Pressure;
                    maxP = Constants.Constants.MaxIF97Pressure;
                }

                if (!SolutionSet)
                {
                    // The pressure bisection raises its lower bound when the computed entropy is
                    // too high, relying on entropy falling as pressure rises at fixed temperature.
                    Sdata.Pressure = Iterate(Sdata.Entropy, Sdata.Temperature, minP, maxP, ref Iter);
                    if (Sdata.Pressure != InvalidPressure)
                    {
                        Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);
                        Sdata.Enthalpy = SA.Enthalpy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                        Sdata.SpecificVolume = SA.SpecificVolume(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                        Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                        Sdata.LatentHeat = InvalidSpecificEnthalpy;
                    }
                    else
                    {
                        Sdata.clear(-1.0);
                    }
                }
                setPhase();
                return Sdata.Region != Enumerations.IF97Region.NoRegion;
            }
        }

        /// <summary>
        /// Reached from setQuality with the Volume constraint: keeps the stored specific volume and
        /// finds the temperature at which R4's volume for the new quality matches it, by bisecting
        /// between SatMinTemperature and SatMaxTemperature. Pressure, entropy, enthalpy and latent
        /// heat then follow from R4. An invalid quality, or a temperature R4 rejects such as the -1
        /// K failure value, clears the record.
        /// </summary>
        private bool SolveVQ()
        {
            ref SteamData Sdata = ref MySteamData;

            int Iter = 0;

            if (ValidateQuality(Sdata.Quality))
            {
                Sdata.Temperature = Iterate(Sdata.SpecificVolume, Sdata.Quality, ref Iter);
                if (R4.ValidateTemperature(Sdata.Temperature))
                {
                    Sdata.Region = Enumerations.IF97Region.Region4;
                    Sdata.Pressure = R4.Pressure(Sdata.Temperature);
                    Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                    Sdata.Enthalpy = R4.Enthalpy(Sdata.Temperature, Sdata.Quality);
                    Sdata.HeatCapacity = InvalidSpecificHeatCapacity;
                    Sdata.LatentHeat = R4.LatentHeat(Sdata.Temperature);
                }
                else
                {
                    Sdata.clear(-1.0);
                }
            }
            else
            {
                Sdata.clear(-1.0);
            }
            setPhase();
            return Sdata.Region != Enumerations.IF97Region.NoRegion;
        }

        private bool SolveHS()
        {
            throw new Exception("The SolveHS Method is not implemented.");
        }
        #endregion

        #region Saturation Methods
        /// <summary>
        /// Snaps a pressure-temperature pair only when both are close at once: the pressure must
        /// lie within m_PressureSatFactor of R4's pressure at T, relative to that pressure, and the
        /// temperature within m_TemperatureSatFactor of R4's temperature at P, relative to its
        /// absolute value. With both factors at 1.0E-04 and R4's temperature at 453.00 K, an input
        /// of 453.03 K passes because 0.03 &lt; 0.0453. On success the temperature becomes R4's
        /// temperature and the pressure is recomputed from it, so the pair is consistent.
        /// </summary>
        private bool forcePTtoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;
            if (R4.ValidatePressure(Sdata.Pressure) && R4.ValidateTemperature(Sdata.Temperature))
            {
                Numerics.SI.Pressure pSat = R4.Pressure(Sdata.Temperature);
                Numerics.SI.Temperature tSat = R4.Temperature(Sdata.Pressure);

                // Subtracting Temperature.Zero turns the absolute temperature into an interval, so
                // it can be scaled by the factor and compared with the temperature difference.
                if (Numerics.SI.Pressure.Abs(pSat - Sdata.Pressure) < m_PressureSatFactor * pSat && Numerics.SI.TemperatureInterval.Abs(tSat - Sdata.Temperature) < m_TemperatureSatFactor * (tSat - Numerics.SI.Temperature.Zero))
                {
                    Sdata.Temperature = tSat;
                    Sdata.Pressure = R4.Pressure(Sdata.Temperature);
                    val = true;
                }
            }
            return val;
        }

        /// <summary>
        /// Moves an entropy lying just above the vapour edge or just below the liquid edge, at R4's
        /// temperature for this pressure, onto that edge when the gap is under m_EntropySatFactor
        /// times the edge value. Values already inside the band are left alone and false is
        /// returned. The temperature is not changed here; SolvePS assigns it in its band branch.
        /// </summary>
        private bool forcePStoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;
            if (R4.ValidatePressure(Sdata.Pressure))
            {
                Numerics.SI.Temperature tSat = R4.Temperature(Sdata.Pressure);
                // Quality 0 and 1 give the liquid and vapour edges used for the comparisons below.
                Numerics.SI.SpecificEntropy SLiq = R4.Entropy(tSat, 0.0);
                Numerics.SI.SpecificEntropy SVap = R4.Entropy(tSat, 1.0);
                if (Sdata.Entropy > SVap)
                {
                    if (Numerics.SI.SpecificEntropy.Abs(Sdata.Entropy - SVap) < m_EntropySatFactor * SVap)
                    {
                        Sdata.Entropy = SVap;
                        val = true;
                    }
                }
                else if (Sdata.Entropy < SLiq)
                {
                    if (Numerics.SI.SpecificEntropy.Abs(Sdata.Entropy - SLiq) < m_EntropySatFactor * SLiq)
                    {
                        Sdata.Entropy = SLiq;
                        val = true;
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// Same edge snap for enthalpy, except that the temperature is also set to R4's temperature
        /// when it fires. With a vapour edge of 2778 and a factor of 1.0E-04, enthalpies up to just
        /// under 2778.2778 are pulled down to 2778.
        /// </summary>
        private bool forcePHtoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;

            if (R4.ValidatePressure(Sdata.Pressure))
            {
                Numerics.SI.Temperature tSat = R4.Temperature(Sdata.Pressure);
                Numerics.SI.SpecificEnthalpy HLiq = R4.Enthalpy(tSat, 0.0);
                Numerics.SI.SpecificEnthalpy HVap = R4.Enthalpy(tSat, 1.0);
                if (Sdata.Enthalpy > HVap)
                {
                    if (Numerics.SI.SpecificEnthalpy.Abs(Sdata.Enthalpy - HVap) < m_EnthalpySatFactor * HVap)
                    {
                        Sdata.Enthalpy = HVap;
                        Sdata.Temperature = tSat;
                        val = true;
                    }
                }
                else if (Sdata.Enthalpy < HLiq)
                {
                    if (Numerics.SI.SpecificEnthalpy.Abs(Sdata.Enthalpy - HLiq) < m_EnthalpySatFactor * HLiq)
                    {
                        Sdata.Enthalpy = HLiq;
                        Sdata.Temperature = tSat;
                        val = true;
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// Edge snap for specific volume at R4's temperature for this pressure, using
        /// m_VolumeSatFactor, with the same strict comparisons as forcePHtoSaturation; neither
        /// temperature nor pressure is changed.
        /// </summary>
        private bool forcePVtoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;

            if (R4.ValidatePressure(Sdata.Pressure))
            {
                Numerics.SI.Temperature tSat = R4.Temperature(Sdata.Pressure);
                Numerics.SI.SpecificVolume VLiq = R4.SpecificVolume(tSat, 0.0);
                Numerics.SI.SpecificVolume VVap = R4.SpecificVolume(tSat, 1.0);
                if (Sdata.SpecificVolume > VVap)
                {
                    if (Numerics.SI.SpecificVolume.Abs(Sdata.SpecificVolume - VVap) < m_VolumeSatFactor * VVap)
                    {
                        Sdata.SpecificVolume = VVap;
                        val = true;
                    }
                }
                else if (Sdata.SpecificVolume < VLiq)
                {
                    if (Numerics.SI.SpecificVolume.Abs(Sdata.SpecificVolume - VLiq) < m_VolumeSatFactor * VLiq)
                    {
                        Sdata.SpecificVolume = VLiq;
                        val = true;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Temperature-fixed form of the volume snap: compares the volume with R4's quality-0 and
        /// quality-1 volumes at the stored temperature, which stays unchanged because it is an
        /// input of SolveTV.
        /// </summary>
        private bool forceTVtoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;

            if (R4.ValidateTemperature(Sdata.Temperature))
            {
                Numerics.SI.SpecificVolume VLiq = R4.SpecificVolume(Sdata.Temperature, 0.0);
                Numerics.SI.SpecificVolume VVap = R4.SpecificVolume(Sdata.Temperature, 1.0);

                if (Sdata.SpecificVolume > VVap)
                {
                    if (Numerics.SI.SpecificVolume.Abs(Sdata.SpecificVolume - VVap) < m_VolumeSatFactor * VVap)
                    {
                        Sdata.SpecificVolume = VVap;
                        val = true;
                    }
                }
                else if (Sdata.SpecificVolume < VLiq)
                {
                    if (Numerics.SI.SpecificVolume.Abs(Sdata.SpecificVolume - VLiq) < m_VolumeSatFactor * VLiq)
                    {
                        Sdata.SpecificVolume = VLiq;
                        val = true;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Temperature-fixed enthalpy snap used by SolveTH; pulling a value onto an edge lets the
        /// following quality bisection return a quality near 0 or 1 instead of -1.
        /// </summary>
        private bool forceTHtoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;

            if (R4.ValidateTemperature(Sdata.Temperature))
            {
                Numerics.SI.SpecificEnthalpy HLiq = R4.Enthalpy(Sdata.Temperature, 0.0);
                Numerics.SI.SpecificEnthalpy HVap = R4.Enthalpy(Sdata.Temperature, 1.0);

                if (Sdata.Enthalpy > HVap)
                {
                    if (Numerics.SI.SpecificEnthalpy.Abs(Sdata.Enthalpy - HVap) < m_EnthalpySatFactor * HVap)
                    {
                        Sdata.Enthalpy = HVap;
                        val = true;
                    }
                }
                else if (Sdata.Enthalpy < HLiq)
                {
                    if (Numerics.SI.SpecificEnthalpy.Abs(Sdata.Enthalpy - HLiq) < m_EnthalpySatFactor * HLiq)
                    {
                        Sdata.Enthalpy = HLiq;
                        val = true;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Same snap for entropy at fixed temperature, but with inclusive comparisons, so a value
        /// already exactly on an edge also returns true.
        /// </summary>
        private bool forceTStoSaturation()
        {
            ref SteamData Sdata = ref MySteamData;
            bool val = false;

            if (R4.ValidateTemperature(Sdata.Temperature))
            {
                Numerics.SI.SpecificEntropy SLiq = R4.Entropy(Sdata.Temperature, 0.0);
                Numerics.SI.SpecificEntropy SVap = R4.Entropy(Sdata.Temperature, 1.0);

                if (Sdata.Entropy >= SVap)
                {
                    if (Numerics.SI.SpecificEntropy.Abs(Sdata.Entropy - SVap) < m_EntropySatFactor * SVap)
                    {
                        Sdata.Entropy = SVap;
                        val = true;
                    }
                }
                else if (Sdata.Entropy <= SLiq)
                {
                    if (Numerics.SI.SpecificEntropy.Abs(Sdata.Entropy - SLiq) < m_EntropySatFactor * SLiq)
                    {
                        Sdata.Entropy = SLiq;
                        val = true;
                    }
                }
            }
            return val;
        }

        #endregion

        #region Solver Access Methods

        #region Properties

        /// <summary>
        /// Relative bound for the enthalpy bisections; the Iterate overloads read the stored value
        /// as a number in kJ/kg.
        /// </summary>
        public Numerics.SI.SpecificEnthalpy EnthalpyTolerance
        {
            get
            {
                return m_EnthalpyTolerance;
            }
            set
            {
                double tol = value[Numerics.SI.SpecificEnthalpy.Subunit.kilojoule_per_kilogram];
                if (tol > MaxTolerance)
                {
                    tol = MaxTolerance;
                }
                if (tol < MinTolerance)
                {
                    tol = MinTolerance;
                }
                m_EnthalpyTolerance = new Numerics.SI.SpecificEnthalpy(tol, Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram);
            }
        }

        /// <summary>
        /// Relative bound for the volume bisections, read by the Iterate overloads as a number in
        /// m3/kg.
        /// </summary>
        public Numerics.SI.SpecificVolume SpecificVolumeTolerance
        {
            get
            {
                return m_SpecificVolumeTolerance;
            }
            set
            {
                double tol = value[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram];
                if (tol > MaxTolerance)
                {
                    tol = MaxTolerance;
                }
                if (tol < MinTolerance)
                {
                    tol = MinTolerance;
                }
                m_SpecificVolumeTolerance = new Numerics.SI.SpecificVolume(tol, Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram);
            }
        }

        /// <summary>
        /// Relative bound for the entropy bisections, read as a number in kJ/(kg K); the entropy
        /// loops test it inside the loop body.
        /// </summary>
        public Numerics.SI.SpecificEntropy EntropyTolerance
        {
            get
            {
                return m_EntropyTolerance;
            }
            set
            {
                double tol = value[Numerics.SI.SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin];
                if (tol > MaxTolerance)
                {
                    tol = MaxTolerance;
                }
                if (tol < MinTolerance)
                {
                    tol = MinTolerance;
                }
                m_EntropyTolerance = new Numerics.SI.SpecificEntropy(tol, Numerics.SI.SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin);
            }
        }

        /// <summary>
        /// Clamped to 20..250 on set: 300 is stored as 250 and 5 as 20. Every Iterate overload
        /// reports failure once its counter reaches this cap.
        /// </summary>
        public Int32 MaximumIterationCount
        {
            get
            {
                return m_MaxIterations;
            }
            set
            {
                if (value > 250)
                {
                    value = 250;
                }
                if (value < 20)
                {
                    value = 20;
                }
                m_MaxIterations = value;
            }
        }

        /// <summary>
        /// Read at solve time, so changing it affects only later solves, including re-solves
        /// started by Add.
        /// </summary>
        public Boolean ForceSaturation
        {
            get { return m_ForceSaturation; }
            set { m_ForceSaturation = value; }
        }

        /// <summary>
        /// Clamped to 1.0E-08..1.0E-03 through Constrain, so 0.01 is stored as 0.001;
        /// forcePTtoSaturation uses it as a fraction of R4's pressure.
        /// </summary>
        public double PressureSaturationFactor
        {
            get
            {
                return m_PressureSatFactor;
            }
            set
            {
                value = Constrain(value, 1.0E-08, 0.001);
                m_PressureSatFactor = value;
            }
        }

        /// <summary>
        /// Same clamp; forcePTtoSaturation uses it as a fraction of R4's absolute temperature.
        /// </summary>
        public double TemperatureSaturationFactor
        {
            get
            {
                return m_TemperatureSatFactor;
            }
            set
            {
                value = Constrain(value, 1E-08, 0.001);
                m_TemperatureSatFactor = value;
            }
        }

        /// <summary>
        /// Same clamp; used by forcePStoSaturation and forceTStoSaturation as a fraction of the
        /// edge entropy.
        /// </summary>
        public double EntropySaturationFactor
        {
            get
            {
                return m_EntropySatFactor;
            }
            set
            {
                value = Constrain(value, 1E-08, 0.001);
                m_EntropySatFactor = value;
            }
        }

        /// <summary>
        /// Affects only SetState; the Add path re-solves without checking the result, so a failed
        /// re-solve there leaves an invalid state without throwing.
        /// </summary>
        public Boolean ExceptionOnInvalid
        {
            get { return m_ExceptionOnInvalid; }
            set { m_ExceptionOnInvalid = value; }
        }

        /// <summary>
        /// Accepts pressures within the Region 2 limits, bounds included.
        /// </summary>
        public bool ValidatePressure(Numerics.SI.Pressure pres)
        {
            return pres >= Constants.Constants.R2MinPressure & pres <= Constants.Constants.R2MaxPressure;
        }

        /// <summary>
        /// Accepts temperatures from the Region 1 minimum to the Region 5 maximum, bounds included.
        /// </summary>
        public bool ValidateTemperature(Numerics.SI.Temperature temp)
        {
            return temp >= Constants.Constants.R1MinTemperature & temp <= Constants.Constants.R5MaxTemperature;
        }

        /// <summary>
        /// A pressure outside ValidatePressure fails first. At or below R5MaxPressure the wide
        /// Region 1 to Region 5 temperature range applies; above it only the narrower Region 2
        /// temperature range is accepted.
        /// </summary>
        public bool ValidatePressureTemperature(Numerics.SI.Pressure pres, Numerics.SI.Temperature temp)
        {
            if (!ValidatePressure(pres))
                return Failure;
            if (pres <= Constants.Constants.R5MaxPressure)
            {
                if (!ValidateTemperature(temp))
                {
                    return Failure;
                }
            }
            else
            {
                if (temp < Constants.Constants.R2MinTemperature || temp > Constants.Constants.R2MaxTemperature)
                {
                    return Failure;
                }
            }
            return Success;
        }

        /// <summary>
        /// Inclusive at both ends, so 0 and 1 are valid and the -1 sentinel fails; &amp; on two
        /// bools gives the same result as &amp;&amp; with both sides evaluated.
        /// </summary>
        public bool ValidateQuality(double qual)
        {
            return qual >= 0.0 & qual <= 1.0;
        }

        /// <summary>
        /// These getters read the record directly and do no recomputation; after a failed solve
        /// they return the failure values that solve wrote.
        /// </summary>
        public Numerics.SI.Pressure Pressure
        {
            get { return MySteamData.Pressure; }
        }

        public Numerics.SI.Temperature Temperature
        {
            get { return MySteamData.Temperature; }
        }

        public Numerics.SI.SpecificEnthalpy Enthalpy
        {
            get { return MySteamData.Enthalpy; }
        }

        /// <summary>
        /// Quality means something only in Region4; the single-phase branches of SolvePT, SolvePV,
        /// SolvePS and SolveTV store -1.
        /// </summary>
        public double Quality
        {
            get { return MySteamData.Quality; }
        }

        public Numerics.SI.SpecificVolume SpecificVolume
        {
            get { return MySteamData.SpecificVolume; }
        }

        public Numerics.SI.SpecificEntropy Entropy
        {
            get { return MySteamData.Entropy; }
        }

        /// <summary>
        /// Two-phase solves store InvalidSpecificHeatCapacity here.
        /// </summary>
        public Numerics.SI.SpecificHeatCapacity HeatCapacity
        {
            get { return MySteamData.HeatCapacity; }
        }

        /// <summary>
        /// Set for two-phase results; single-phase branches store InvalidSpecificEnthalpy.
        /// </summary>
        public Numerics.SI.SpecificEnthalpy LatentHeat
        {
            get { return MySteamData.LatentHeat; }
        }

        public Thermo.Phase Phase
        {
            get { return m_Phase; }
        }

        /// <summary>
        /// Returns InvalidTemperature when no state is solved or the stored pressure is above the
        /// critical pressure, where no saturation temperature exists; otherwise R4 evaluates it
        /// from the current pressure, for single-phase states as well.
        /// </summary>
        public Numerics.SI.Temperature SaturationTemperature
        {
            get
            {
                if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
                {
                    return InvalidTemperature;
                }
                if (MySteamData.Pressure > Constants.Constants.CriticalPressure)
                {
                    return InvalidTemperature;
                }
                return R4.Temperature(MySteamData.Pressure);
            }
        }

        /// <summary>
        /// Mirror of SaturationTemperature: InvalidPressure without a solved state or above the
        /// critical temperature, otherwise R4's pressure at the stored temperature.
        /// </summary>
        public Numerics.SI.Pressure SaturationPressure
        {
            get
            {
                if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
                {
                    return InvalidPressure;
                }
                if (MySteamData.Temperature > Constants.Constants.CriticalTemperature)
                {
                    return InvalidPressure;
                }
                return R4.Pressure(MySteamData.Temperature);
            }
        }

        public bool IsValid
        {
            get
            {
                return MySteamData.Region != Enumerations.IF97Region.NoRegion;
            }
        }

        public Boolean Forced
        {
            get { return m_Forced; }
        }

        /// <summary>
        /// The transport properties need a solved state and throw ErrNoRegion otherwise. The
        /// Transport object is created on the first such read and reused after that; density comes
        /// from the stored specific volume through the explicit cast.
        /// </summary>
        public double Dielectric
        {
            get
            {
                if (!this.IsValid)
                {
                    throw new GalroRiaException(My.Resources.Resources.ErrNoRegion);
                }
                if (MyTransport == null)
                {
                    MyTransport = new Transport.Transport();
                }
                return MyTransport.Dielectric((Numerics.SI.Density)SpecificVolume, Temperature);
            }
        }

        public Numerics.SI.Viscosity Viscosity
        {
            get
            {
                if (!this.IsValid)
                {
                    throw new GalroRiaException(My.Resources.Resources.ErrNoRegion);
                }
                if (MyTransport == null)
                {
                    MyTransport = new Transport.Transport();
                }
                return MyTransport.Viscosity((Numerics.SI.Density)SpecificVolume, Temperature);
            }
        }

        public Numerics.SI.ThermalConductivity ThermalConductivity
        {
            get
            {
                if (!this.IsValid)
                {
                    throw new GalroRiaException(My.Resources.Resources.ErrNoRegion);
                }
                if (MyTransport == null)
                {
                    MyTransport = new Transport.Transport();
                }
                return MyTransport.ThermalConductivity((Numerics.SI.Density)SpecificVolume, Temperature);
            }
        }

        /// <summary>
        /// Surface tension is evaluated from the stored temperature alone.
        /// </summary>
        public Numerics.SI.SurfaceTension SurfaceTension
        {
            get
            {
                if (!this.IsValid)
                {
                    throw new GalroRiaException(My.Resources.Resources.ErrNoRegion);
                }
                if (MyTransport == null)
                {
                    MyTransport = new Transport.Transport();
                }
                return MyTransport.SurfaceTension(Temperature);
            }
        }

        /// <summary>
        /// Evaluated by SA from the stored pressure, temperature and region; for Region4 SA uses
        /// the Region 2 formula 0.001 K above the stored temperature.
        /// </summary>
        public Numerics.SI.Velocity SonicVelocity
        {
            get
            {
                if (!this.IsValid)
                {
                    throw new GalroRiaException(My.Resources.Resources.ErrNoRegion);
                }
                ref SteamData Sdata = ref MySteamData;
                return SA.SpeedOfSound(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
            }
        }

        #endregion

        /// <summary>
        /// Each Add shifts one stored property by dVal and re-solves while holding the property
        /// named by constrain. The set helpers throw for a state with no region and for any
        /// constraint their switch does not list; temperature accepts Entropy, Pressure or Volume.
        /// </summary>
        public void Add(Numerics.SI.TemperatureInterval dVal, Thermo.Constraint constrain)
        {
            setTemperature(constrain, MySteamData.Temperature + dVal);
        }

        /// <summary>
        /// Quality shifts need a Region4 state and a result within 0..1; 0.3 + 0.8 = 1.1 throws
        /// ErrSteamInvalidQuality before anything is changed.
        /// </summary>
        public void Add(double dVal, Thermo.Constraint constrain)
        {
            setQuality(constrain, MySteamData.Quality + dVal);
        }

        /// <summary>
        /// Enthalpy shifts accept the Pressure or Entropy constraint.
        /// </summary>
        public void Add(Numerics.SI.SpecificEnthalpy dVal, Thermo.Constraint constrain)
        {
            setEnthalpy(constrain, MySteamData.Enthalpy + dVal);
        }

        /// <summary>
        /// Entropy shifts accept the Temperature or Pressure constraint.
        /// </summary>
        public void Add(Numerics.SI.SpecificEntropy dVal, Thermo.Constraint constrain)
        {
            setEntropy(constrain, MySteamData.Entropy + dVal);
        }

        /// <summary>
        /// Volume shifts accept the Temperature or Pressure constraint.
        /// </summary>
        public void Add(Numerics.SI.SpecificVolume dVal, Thermo.Constraint constrain)
        {
            setSpecificVolume(constrain,MySteamData.SpecificVolume + dVal);
        }

        #endregion

        #region SET Methods

        /// <summary>
        /// Private indexer that appears as setPressure in metadata: assigning a pressure re-solves
        /// with the chosen property held (Enthalpy, Entropy, Volume or Temperature). A state with
        /// no region throws before anything changes.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("setPressure")]
        private Numerics.SI.Pressure this[Thermo.Constraint constrain]
        {
            set
            {
                if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
                {
                    throw new GalroRiaException(My.Resources.Resources.ErrSteamInitialStateInvalid);
                }
                ref SteamData Sdata = ref MySteamData;

                // An unchanged pressure skips the solve, so the existing state and Forced flag
                // stay as they were.
                if (!(Sdata.Pressure == value))
                {
                    switch (constrain)
                    {
                        case Thermo.Constraint.Enthalpy:
                            Sdata.Pressure = value;

                            SolvePH();

                            break;
                        case Thermo.Constraint.Entropy:
                            Sdata.Pressure = value;

                            SolvePS();

                            break;
                        case Thermo.Constraint.Volume:
                            Sdata.Pressure = value;

                            SolvePV();

                            break;
                        case Thermo.Constraint.Temperature:
                            Sdata.Pressure = value;

                            SolvePT();
                            break;

                        default:
                            throw new GalroRiaException(My.Resources.Resources.ErrSteamConstraintInvalid + ", Constraint:" + constrain.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Same guard and equality skip as the pressure indexer; the new temperature is written
        /// into the record before the matching Solve reads it together with the held property.
        /// </summary>
        private void setTemperature(Thermo.Constraint constrain, Numerics.SI.Temperature value)
        {
            if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamInitialStateInvalid);
            }
            ref SteamData Sdata = ref MySteamData;
            if (!(Sdata.Temperature == value))
            {
                switch (constrain)
                {
                    case Thermo.Constraint.Entropy:
                        Sdata.Temperature = value;

                        SolveTS();

                        break;
                    case Thermo.Constraint.Pressure:
                        Sdata.Temperature = value;

                        SolvePT();
                        break;
                    case Thermo.Constraint.Volume:
                        Sdata.Temperature = value;

                        SolveTV();
                        break;
                    default:
                        throw new GalroRiaException(My.Resources.Resources.ErrSteamConstraintInvalid + ", Constraint:" + constrain.ToString());
                }
            }
        }

        /// <summary>
        /// Same guard and equality skip; under the Pressure constraint the new enthalpy is
        /// re-solved through SolvePH with the stored pressure.
        /// </summary>
        private void setEnthalpy(Thermo.Constraint constrain, Numerics.SI.SpecificEnthalpy value)
        {
            if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamInitialStateInvalid);
            }
            ref SteamData Sdata = ref MySteamData;

            if (!(Sdata.Enthalpy == value))
            {
                switch (constrain)
                {
                    case Thermo.Constraint.Pressure:
                        Sdata.Enthalpy = value;

                        SolvePH();

                        break;
                    case Thermo.Constraint.Entropy:
                        Sdata.Enthalpy = value;
                        SolveHS();
                        break;
                    default:
                        throw new GalroRiaException(My.Resources.Resources.ErrSteamConstraintInvalid + ", Constraint:" + constrain.ToString());
                }
            }
        }

        /// <summary>
        /// Quality changes are allowed only from a Region4 state, tested after the NoRegion guard
        /// so the two failures give different messages. Pressure and Temperature both go to
        /// SolveTQ, which keeps the stored temperature, since in Region4 either one fixes the
        /// other. Volume goes to SolveVQ, which searches a new temperature. Unlike the other
        /// helpers there is no equality skip.
        /// </summary>
        private void setQuality(Thermo.Constraint constrain, double value)
        {
            if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamInitialStateInvalid);
            }

            if (MySteamData.Region != Enumerations.IF97Region.Region4)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamNotSaturated + "R:" + ((int)MySteamData.Region).ToString());

            }
            if (!ValidateQuality(value))
            {
                throw new GalroRiaCoreException(My.Resources.Resources.ErrSteamInvalidQuality);
            }
            switch (constrain)
            {
                case Thermo.Constraint.Pressure:
                case Thermo.Constraint.Temperature:
                    MySteamData.Quality = value;
                    // SolveTQ reads the stored temperature, so under a Pressure constraint the
                    // pressure is kept because it is recomputed from that unchanged temperature.
                    SolveTQ();
                    break;
                case Thermo.Constraint.Volume:
                    MySteamData.Quality = value;
                    SolveVQ();
                    break;
                default:
                    throw new GalroRiaException(My.Resources.Resources.ErrSteamConstraintInvalid + ", Constraint:" + constrain.ToString());
            }
        }

        /// <summary>
        /// Same guard and equality skip; the new volume is written before SolveTV or SolvePV reads
        /// it with the held temperature or pressure.
        /// </summary>
        private void setSpecificVolume(Thermo.Constraint constrain, Numerics.SI.SpecificVolume value)
        {
            if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamInitialStateInvalid);
            }
            ref SteamData Sdata = ref MySteamData;

            if (!(Sdata.SpecificVolume == value))
            {
                switch (constrain)
                {
                    case Thermo.Constraint.Temperature:
                        Sdata.SpecificVolume = value;

                        SolveTV();

                        break;
                    case Thermo.Constraint.Pressure:
                        Sdata.SpecificVolume = value;

                        SolvePV();

                        break;
                    default:
                        throw new GalroRiaException(My.Resources.Resources.ErrSteamConstraintInvalid + ", Constraint:" + constrain.ToString());
                }
            }
        }

        /// <summary>
        /// Same guard and equality skip; the new entropy is written before SolveTS or SolvePS reads
        /// it with the held temperature or pressure.
        /// </summary>
        private void setEntropy(Thermo.Constraint constrain, Numerics.SI.SpecificEntropy value)
        {
            if (MySteamData.Region == Enumerations.IF97Region.NoRegion)
            {
                throw new GalroRiaException(My.Resources.Resources.ErrSteamInitialStateInvalid);
            }
            ref SteamData Sdata = ref MySteamData;

            if (!(Sdata.Entropy == value))
            {
                switch (constrain)
                {
                    case Thermo.Constraint.Temperature:
                        Sdata.Entropy = value;

                        SolveTS();

                        break;
                    case Thermo.Constraint.Pressure:
                        Sdata.Entropy = value;

                        SolvePS();

                        break;
                    default:
                        throw new GalroRiaException(My.Resources.Resources.ErrSteamConstraintInvalid + ", Constraint:" + constrain.ToString());
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maps the recorded region to a phase: NoRegion gives Unknown, Region4 TwoPhase, Region1
        /// Liquid and Region5 Gas. Region 2 is Vapor_Superheat below the critical temperature;
        /// otherwise it is Vapor_Supercrit above the critical pressure and Gas at or below it.
        /// Region 3 is Vapor_Supercrit above the critical temperature and Liquid otherwise. Any
        /// other region, such as Region2ms, falls through to Unknown.
        /// </summary>
        private void setPhase()
        {
            ref SteamData Sdata = ref MySteamData;

            // T only serves as the true operand in the comparisons below, so each test is the same
            // as checking the region directly.
            bool T = true;

            if (T == (Sdata.Region == Enumerations.IF97Region.NoRegion))
            {
                m_Phase = Thermo.Phase.Unknown;
                return;
            }
            if(T == (Sdata.Region == Enumerations.IF97Region.Region4))
            {
                m_Phase = Thermo.Phase.TwoPhase;
                return;
            }
            if(T == (Sdata.Region == Enumerations.IF97Region.Region1))
            {
                m_Phase = Thermo.Phase.Liquid;
                return;
            }
            if(T == (Sdata.Region == Enumerations.IF97Region.Region2))
            {
                if (Sdata.Temperature < Constants.Constants.CriticalTemperature)
                {
                    m_Phase = Thermo.Phase.Vapor_Superheat;
                }
                else
                {
                    if (Sdata.Pressure > Constants.Constants.CriticalPressure)
                    {
                        m_Phase = Thermo.Phase.Vapor_Supercrit;
                    }
                    else
                    {
                        m_Phase = Thermo.Phase.Gas;
                    }
                }
                return;
            }
            if (T == (Sdata.Region == Enumerations.IF97Region.Region3))
            {
                if (Sdata.Temperature > Constants.Constants.CriticalTemperature)
                {
                    m_Phase = Thermo.Phase.Vapor_Supercrit;
                }
                else
                {
                    m_Phase = Thermo.Phase.Liquid;
                }
                return;
            }
            if(T == (Sdata.Region == Enumerations.IF97Region.Region5))
            {
                m_Phase = Thermo.Phase.Gas;
                return;
            }
            m_Phase = Thermo.Phase.Unknown;
        }

        /// <summary>
        /// Clamps into [low, high]: Max first raises a value below low, then Min lowers one above
        /// high; e.g. (5e-9, 1e-8, 1e-3) gives 1e-8 and (0.5, 1e-8, 1e-3) gives 1e-3.
        /// </summary>
        private double Constrain(double value, double low, double high)
        {
            return Math.Min(Math.Max(value, low), high);
        }

        /// <summary>
        /// Bisects quality z in 0..1 so that the linear mix (1 - z) VolLiq + z VolVap matches vol;
        /// the mix grows with z, so a value above the target lowers the upper bound. The loop stops
        /// when the relative error falls to the volume tolerance read as a number in m3/kg. A
        /// volume outside the liquid-vapour pair returns -1 without iterating, and so does reaching
        /// the iteration cap.
        /// </summary>
        private double Iterate(Numerics.SI.SpecificVolume vol, Numerics.SI.Temperature temp, ref int Iter)
        {
            Numerics.SI.SpecificVolume VolLiq = (Numerics.SI.SpecificVolume)R4.LiquidDensity(temp);
            Numerics.SI.SpecificVolume VolVap = (Numerics.SI.SpecificVolume)R4.VaporDensity(temp);
            if (vol < VolLiq)
            {
                return -1.0;//Failure;
            }
            if (vol > VolVap)
            {
                return -1.0;
            }
            double x = 0.0;
            double y = 1.0;
            // The counter is reset only after the range checks, so an early -1 return leaves the
            // caller's counter unchanged.
            Iter = 0;
            double z;
            double val;
            do
            {
                z = x + (y - x) / 2.0;
                Numerics.SI.SpecificVolume val1 = (1.0 - z) * VolLiq + z * VolVap;
                val = Math.Abs((val1 - vol) / vol);
                if (val1 > vol)
                {
                    y = z;
                }
                else
                {
                    x = z;
                }
                Iter = Iter + 1;
            }
            while (val > m_SpecificVolumeTolerance[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram] && Iter <= m_MaxIterations);
            return Iter >= m_MaxIterations ? -1.0 : z;
        }

        /// <summary>
        /// Enthalpy form of the quality bisection between R4's liquid and vapour enthalpies. With
        /// liquid 400, vapour 2700 and target 2125: z = 0.5 gives 1550, too low, so the lower bound
        /// becomes 0.5; z = 0.75 gives 2125, and the zero relative error ends the loop with 0.75.
        /// </summary>
        private double Iterate(Numerics.SI.SpecificEnthalpy enth, Numerics.SI.Temperature temp, ref int iter)
        {
            double x = 0.0;
            double y = 1.0;
            double z;
            Numerics.SI.SpecificEnthalpy LiqEnth = R4.LiquidEnthalpy(temp);
            Numerics.SI.SpecificEnthalpy VapEnth = R4.VaporEnthalpy(temp);

            if(enth < LiqEnth || enth > VapEnth)
            {
                return -1.0;
            }
            iter = 0;
            double val;
            do
            {
                z = x + (y - x) / 2.0;
                Numerics.SI.SpecificEnthalpy enthTest = (1.0 - z) * LiqEnth + z * VapEnth;
                val = Math.Abs((enthTest - enth) / enth);
                if (enthTest > enth)
                {
                    y = z;
                }
                else
                {
                    x = z;
                }
                iter = iter + 1;
            }
            while (val > m_EnthalpyTolerance[Numerics.SI.SpecificEnthalpy.Subunit.kilojoule_per_kilogram] && iter < m_MaxIterations);
            return iter >= m_MaxIterations ? -1.0 : z;
        }

        /// <summary>
        /// Entropy form of the quality bisection; the loop condition uses &amp;, which for two
        /// bools gives the same result as &amp;&amp; with both sides evaluated.
        /// </summary>
        private double Iterate(Numerics.SI.SpecificEntropy entr, Numerics.SI.Temperature temp, ref int Iter)
        {
            double x = 0.0;
            double y = 1.0;
            double z;
            double val;
            Numerics.SI.SpecificEntropy LiqEntr = R4.LiquidEntropy(temp);
            Numerics.SI.SpecificEntropy VapEntr = R4.VaporEntropy(temp);

            if (entr < LiqEntr || entr > VapEntr)
            {
                return -1.0;
            }
            Iter = 0;
            do
            {
                z = x + (y - x) / 2.0;
                Numerics.SI.SpecificEntropy entrTest = (1.0 - z) * LiqEntr + z * VapEntr;
                val = Math.Abs((entrTest - entr) / entr);
                if (entrTest > entr)
                {
                    y = z;
                }
                else
                {
                    x = z;
                }
                Iter = Iter + 1;
            }
            while (val > m_EntropyTolerance[Numerics.SI.SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin] & Iter < m_MaxIterations);
            return Iter >= m_MaxIterations ? -1.0 : z;
        }

        /// <summary>
        /// Bisects temperature between SatMinTemperature and SatMaxTemperature until R4's volume at
        /// that temperature and quality is within the volume tolerance of vol, relative to vol. A
        /// computed volume below the target raises the lower bound and one above it lowers the
        /// upper bound; an exact match moves neither and ends the loop through a zero error. A
        /// non-positive volume or reaching the cap returns -1 K.
        /// </summary>
        private Numerics.SI.Temperature Iterate(Numerics.SI.SpecificVolume vol, double qual, ref int Iter)
        {
            if (vol <= new Numerics.SI.SpecificVolume(0, Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram))
            {
                return new Numerics.SI.Temperature(-1.0, Numerics.SI.Temperature.Subunit.kelvin);
            }
            Numerics.SI.Temperature x= Constants.Constants.SatMinTemperature;
            Numerics.SI.Temperature y= Constants.Constants.SatMaxTemperature;
            Numerics.SI.SpecificVolume ztest;
            Numerics.SI.Temperature z;
            Iter = 0;
            double val;
            do
            {
                z = x + (y - x) / 2.0;
                ztest = R4.SpecificVolume(z, qual);
                val = Math.Abs((ztest - vol) / vol);
                if (ztest < vol)
                {
                    x = z;
                }
                else if (ztest > vol)
                {
                    y = z;
                }
                Iter = Iter + 1;
            }
            while (val > m_SpecificVolumeTolerance[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram] && Iter <= m_MaxIterations);
            return Iter >= m_MaxIterations ? new Numerics.SI.Temperature(-1.0, Numerics.SI.Temperature.Subunit.kelvin) : z;
        }

        /// <summary>
        /// Bisects temperature at fixed pressure for a target enthalpy, looking up the region of
        /// each midpoint through SA so the search may cross region boundaries; a computed enthalpy
        /// above the target lowers the upper bound. For a bracket of 300..500 K the first probe is
        /// 400 K, and too much enthalpy there makes the next probe 350 K. A non-positive target, a
        /// midpoint in NoRegion or reaching the cap gives InvalidTemperature.
        /// </summary>
        private Numerics.SI.Temperature Iterate(Numerics.SI.SpecificEnthalpy enth, Numerics.SI.Pressure pres, Numerics.SI.Temperature minT, Numerics.SI.Temperature maxT, ref int Iter)
        {
            if (enth <= Numerics.SI.SpecificEnthalpy.Zero)
            {
                enth = new Numerics.SI.SpecificEnthalpy(-1.0, Numerics.SI.SpecificEnthalpy.Subunit.kilojoule_per_kilogram);
                Iter = m_MaxIterations;
                return new Numerics.SI.Temperature(InvalidValue, Numerics.SI.Temperature.Subunit.kelvin);
            }

            Iter = 0;
            Numerics.SI.Temperature temp;
            Enumerations.IF97Region Reg;
            double val;
            do
            {
                temp = minT + (maxT - minT) / 2.0;
                Reg = SA.getRegion(pres, temp);
                //check for invalid region
                if (Reg == Enumerations.IF97Region.NoRegion)
                {
                    // Setting Iter to the cap before the break makes the final ternary report
                    // failure with the same value as non-convergence.
                    Iter = m_MaxIterations;
                    break;
                }
                Numerics.SI.SpecificEnthalpy enthG = SA.Enthalpy(pres, temp, Reg);
                val = Math.Abs((enthG - enth) / enth);
                if (enthG > enth)
                {
                    maxT = temp;
                }
                else
                {
                    minT = temp;
                }
                Iter = Iter + 1;
            }
            while (val > m_EnthalpyTolerance[Numerics.SI.SpecificEnthalpy.Subunit.kilojoule_per_kilogram] & Iter < m_MaxIterations);
            return Iter >= m_MaxIterations ? temp= new Numerics.SI.Temperature(InvalidValue, Numerics.SI.Temperature.Subunit.kelvin):temp;
        }

        /// <summary>
        /// Temperature bisection at fixed pressure for a target specific volume, with the same
        /// midpoint region lookup; a computed volume above the target lowers the upper bound. A
        /// NoRegion midpoint returns InvalidTemperature at once, and a non-positive volume sets
        /// Iter to the cap so the final return gives that value too. checked turns an overflowing
        /// counter into an exception, though the cap stops it long before.
        /// </summary>
        private Numerics.SI.Temperature Iterate(Numerics.SI.SpecificVolume vol, Numerics.SI.Pressure pres, Numerics.SI.Temperature minT, Numerics.SI.Temperature maxT, ref int Iter)
        {
            Numerics.SI.Temperature temp = new Numerics.SI.Temperature();
            if (vol > new Numerics.SI.SpecificVolume(0, Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram))
            {
                Iter = 0;
                Enumerations.IF97Region Reg;
                Numerics.SI.SpecificVolume volG;
                double val;
                do
                {
                    temp = minT + (maxT - minT) / 2.0;
                    Reg = SA.getRegion(pres, temp);
                    //check for an invalid region
                    if (Reg == Enumerations.IF97Region.NoRegion)
                    {
                        Iter = m_MaxIterations;
                        return new Numerics.SI.Temperature(InvalidValue, Numerics.SI.Temperature.Subunit.kelvin);
                    }
                    volG = SA.SpecificVolume(pres, temp, Reg);
                    val = Math.Abs((volG - vol) / vol);
                    if (volG > vol)
                    {
                        maxT = temp;
                    }
                    else
                    {
                        minT = temp;
                    }
                    Iter = checked(Iter + 1);
                }
                while (val > m_SpecificVolumeTolerance[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram] & Iter < m_MaxIterations);
            }
            else
            {
                Iter = m_MaxIterations;
            }
            return Iter >= m_MaxIterations ? new Numerics.SI.Temperature(InvalidValue, Numerics.SI.Temperature.Subunit.kelvin) : temp;

        }

        /// <summary>
        /// Entropy variant of the temperature bisection: convergence is tested inside the loop
        /// right after the counter is bumped and ends the loop by break, while the while condition
        /// only enforces the cap. A non-positive target entropy sets Iter to the cap and gives
        /// InvalidTemperature.
        /// </summary>
        private Numerics.SI.Temperature Iterate(Numerics.SI.SpecificEntropy entr, Numerics.SI.Pressure pres, Numerics.SI.Temperature minT, Numerics.SI.Temperature maxT, ref int Iter)
        {
            Numerics.SI.Temperature temp = default(Numerics.SI.Temperature); 
            if (entr > new Numerics.SI.SpecificEntropy(0.0, Numerics.SI.SpecificEntropy.Subunit.joule_per_kilogram_kelvin))
            {
                Iter = 0;
                do
                {
                    temp = minT + (maxT - minT) / 2.0;
                    Enumerations.IF97Region Reg = SA.getRegion(pres, temp);
                    Numerics.SI.SpecificEntropy entrG = SA.Entropy(pres, temp, Reg);
                    double val = Math.Abs((entrG - entr) / entr);
                    if (entrG > entr)
                    {
                        maxT = temp;
                    }
                    else
                    {
                        minT = temp;
                    }
                    Iter = checked(Iter + 1);
                    if (val <= m_EntropyTolerance[Numerics.SI.SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin])
                    {
                        break;
                    }
                }
                while (Iter <= m_MaxIterations);
            }
            else
            {
                Iter = m_MaxIterations;
            }
            return Iter >= m_MaxIterations ? new Numerics.SI.Temperature(InvalidValue, Numerics.SI.Temperature.Subunit.kelvin) : temp;
        }

        /// <summary>
        /// Pressure bisection at fixed temperature for a target enthalpy; when the computed
        /// enthalpy is above the target the lower pressure bound is raised, so higher pressure is
        /// taken to give lower enthalpy. A non-positive target or reaching the cap gives
        /// InvalidPressure. In this class only walk_to_H_at_TH calls it.
        /// </summary>
        private Numerics.SI.Pressure Iterate(Numerics.SI.SpecificEnthalpy enth, Numerics.SI.Temperature temp, Numerics.SI.Pressure minP, Numerics.SI.Pressure maxP, ref int Iter)
        {
            Numerics.SI.Pressure pres = default(Numerics.SI.Pressure);
            if (enth > new Numerics.SI.SpecificEnthalpy(0.0, Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram))
            {
                Iter = 0;
                double val;
                do
                {
                    pres = minP + (maxP - minP) / 2.0;
                    Enumerations.IF97Region Reg = SA.getRegion(pres, temp);
                    Numerics.SI.SpecificEnthalpy enthG = SA.Enthalpy(pres, temp, Reg);
                    val = Math.Abs((enthG - enth) / enth);
                    if (enthG > enth)
                    {
                        minP = pres;
                    }
                    else
                    {
                        maxP = pres;
                    }
                    Iter = checked(Iter + 1);
                }
                while (val > m_EnthalpyTolerance[Numerics.SI.SpecificEnthalpy.Subunit.kilojoule_per_kilogram] & Iter < m_MaxIterations);
            }
            else
            {
                Iter = m_MaxIterations;
            }
            return Iter >= m_MaxIterations ? new Numerics.SI.Pressure(InvalidValue, Numerics.SI.Pressure.Subunit.pascal) : pres;
        }

        /// <summary>
        /// Pressure bisection at fixed temperature for a target specific volume. Before iterating
        /// it looks up the regions at both bracket ends and fails if either is NoRegion, then
        /// requires the target to lie between the volume at maxP, the smaller one, and the volume
        /// at minP. Inside the loop a computed volume above the target raises the lower bound,
        /// since volume falls as pressure rises. All failure paths give InvalidPressure, the
        /// non-positive-volume path through the cap.
        /// </summary>
        private Numerics.SI.Pressure Iterate(Numerics.SI.SpecificVolume vol, Numerics.SI.Temperature temp, Numerics.SI.Pressure minP, Numerics.SI.Pressure maxP, ref int Iter)
        {
            Numerics.SI.Pressure pres = new Numerics.SI.Pressure();
            if (vol > new Numerics.SI.SpecificVolume(0.0, Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram))
            {
                Iter = 0;

                // Probing both ends first rejects a target that no pressure in the bracket can
                // reach, without spending any bisection steps.
                Enumerations.IF97Region RegHigh = SA.getRegion(maxP, temp);
                Enumerations.IF97Region RegLow = SA.getRegion(minP, temp);
                //check for invalid region
                if (RegHigh == Enumerations.IF97Region.NoRegion || RegLow == Enumerations.IF97Region.NoRegion)
                {
                    return new Numerics.SI.Pressure(InvalidValue, Numerics.SI.Pressure.Subunit.pascal);
                }
                //check for no solution set
                else if (vol < SA.SpecificVolume(maxP, temp, RegHigh) || vol > SA.SpecificVolume(minP, temp, RegLow))
                {
                    return new Numerics.SI.Pressure(InvalidValue, Numerics.SI.Pressure.Subunit.pascal);
                }

                double val;
                do
                {
                    pres = minP + (maxP - minP) / 2.0;
                    Enumerations.IF97Region Reg = SA.getRegion(pres, temp);
                    Numerics.SI.SpecificVolume volG = SA.SpecificVolume(pres, temp, Reg);
                    val = Math.Abs((volG - vol) / vol);
                    if (volG > vol)
                    {
                        minP = pres;
                    }
                    else
                    {
                        maxP = pres;
                    }
                    Iter = checked(Iter + 1);
                }
                while (val > m_SpecificVolumeTolerance[Numerics.SI.SpecificVolume.Subunit.cubic_meter_per_kilogram] & Iter < m_MaxIterations);
            }
            else
            {
                Iter = m_MaxIterations;
            }
            return Iter >= m_MaxIterations ? new Numerics.SI.Pressure(InvalidValue, Numerics.SI.Pressure.Subunit.pascal) : pres;
        }

        /// <summary>
        /// Entropy form of the pressure bisection with the tolerance test inside the loop as in the
        /// temperature version; a computed entropy above the target raises the lower pressure
        /// bound, and a non-positive target gives InvalidPressure through the cap.
        /// </summary>
        private Numerics.SI.Pressure Iterate(Numerics.SI.SpecificEntropy entr, Numerics.SI.Temperature temp, Numerics.SI.Pressure minP, Numerics.SI.Pressure maxP, ref int Iter)
        {
            Numerics.SI.Pressure pres = default(Numerics.SI.Pressure);
            if (entr > new Numerics.SI.SpecificEntropy(0.0,Numerics.SI.SpecificEntropy.Subunit.joule_per_kilogram_kelvin))
            {
                Iter = 0;
                do
                {
                    pres = minP + (maxP - minP) / 2.0;
                    Enumerations.IF97Region Reg = SA.getRegion(pres, temp);
                    Numerics.SI.SpecificEntropy entrG = SA.Entropy(pres, temp, Reg);
                    double val = Math.Abs((entrG - entr) / entr);
                    if (entrG > entr)
                    {
                        minP = pres;
                    }
                    else
                    {
                        maxP = pres;
                    }
                    Iter = checked(Iter + 1);
                    if (val <= m_EntropyTolerance[Numerics.SI.SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin])
                    {
                        break;
                    }
                }
                while (Iter <= m_MaxIterations);
            }
            else
            {
                Iter = m_MaxIterations;
            }
            return Iter >= m_MaxIterations ? new Numerics.SI.Pressure(InvalidValue, Numerics.SI.Pressure.Subunit.pascal) : pres;
        }

        /// <summary>
        /// Shifts the stored enthalpy by dH at the stored temperature. For a Region4 state whose
        /// new enthalpy stays within R4's liquid-vapour band at this temperature, only quality,
        /// entropy and volume are recomputed and pressure is kept. When the new enthalpy exceeds
        /// the vapour value, pressure is bisected between the Region 2 minimum and the current
        /// pressure, and single-phase properties follow from the region found. Iter reports the
        /// count of whichever bisection ran.
        /// </summary>
        private Numerics.SI.SpecificEnthalpy walk_to_H_at_TH(Numerics.SI.SpecificEnthalpy dH, ref int Iter)
        {
            ref SteamData Sdata = ref MySteamData;

            // BS marks a two-phase starting state and BS2 a temperature at or below critical,
            // where a liquid-vapour band exists at this temperature.
            bool BS = Sdata.Region == Enumerations.IF97Region.Region4;
            bool BS2 = Sdata.Temperature <= Constants.Constants.CriticalTemperature;
            Iter = 0;
            Numerics.SI.SpecificEnthalpy newH = Sdata.Enthalpy + dH;
            if (BS2)
            {
                Numerics.SI.SpecificEnthalpy LiqEnth = R4.LiquidEnthalpy(Sdata.Temperature);
                Numerics.SI.SpecificEnthalpy VapEnth = R4.VaporEnthalpy(Sdata.Temperature);

                if (BS && newH <= VapEnth && newH >= LiqEnth)
                {
                    Sdata.Enthalpy = newH;
                    Sdata.Quality = Iterate(newH, Sdata.Temperature, ref Iter);
                    Sdata.Entropy = R4.Entropy(Sdata.Temperature, Sdata.Quality);
                    Sdata.SpecificVolume = R4.SpecificVolume(Sdata.Temperature, Sdata.Quality);
                }
                else if (newH > VapEnth || Sdata.Temperature > Constants.Constants.CriticalTemperature)
                {
                    Sdata.Enthalpy = newH;
                    Sdata.Pressure = Iterate(newH, Sdata.Temperature, Constants.Constants.R2MinPressure, Sdata.Pressure, ref Iter);
                    Sdata.Region = SA.getRegion(Sdata.Pressure, Sdata.Temperature);
                    Sdata.Entropy = SA.Entropy(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.SpecificVolume = SA.SpecificVolume(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.HeatCapacity = SA.IsobaricHeatCapacity(Sdata.Pressure, Sdata.Temperature, Sdata.Region);
                    Sdata.LatentHeat = new Numerics.SI.SpecificEnthalpy(InvalidValue, Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram);
                }
                else
                {
                    if(BS && newH < LiqEnth)
                    {
                        throw new GalroRiaCoreException("Function Not Complete");
                    }
                    if (newH < LiqEnth)
                    {
                        throw new GalroRiaCoreException("Function Not Complete");
                    }
                }
            }
            else
            {
                throw new GalroRiaCoreException("Function Not Complete");
            }
            return Sdata.Enthalpy;
        }

        #endregion

        #region Inner Class SteamAccess
        /// <summary>
        /// Routes each call on one IF97 instance to the formula for the given region. Region 3
        /// formulas take density, so the specific volume at (p, t) is computed first and converted
        /// by the explicit cast. For Region4, Enthalpy, Entropy and SpecificVolume return
        /// vapour-side values at t. A region a method does not list leaves its Zero starting value,
        /// except in Enthalpy, which throws ErrNoRegion.
        /// </summary>
        private class SteamAccess
        {
            private IF97 MyIF97;

            internal SteamAccess()
            {
                MyIF97 = new IF97();
            }

            /// <summary>
            /// Accepts temperatures within the Region 2 limits, bounds included.
            /// </summary>
            internal bool ValidateTemperature1234(Numerics.SI.Temperature T)
            {
                return T <= Constants.Constants.R2MaxTemperature && T >= Constants.Constants.R2MinTemperature;
            }

            /// <summary>
            /// Accepts pressures from the Region 2 minimum to the Region 1 maximum, bounds
            /// included.
            /// </summary>
            internal bool ValidatePressure1234(Numerics.SI.Pressure P)
            {
                return P <= Constants.Constants.R1MaxPressure && P >= Constants.Constants.R2MinPressure;
            }

            /// <summary>
            /// Region selection is handed entirely to IF97.getRegionPT; every solver's success test
            /// depends on whether this returns NoRegion.
            /// </summary>
            internal Enumerations.IF97Region getRegion(Numerics.SI.Pressure P, Numerics.SI.Temperature T)
            {
                return MyIF97.getRegionPT(P, T);
            }

            internal Numerics.SI.SpecificEnthalpy Enthalpy(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.SpecificEnthalpy Enth = Numerics.SI.SpecificEnthalpy.Zero;
                // evalIF97 is a local alias; setting it to null at the end drops only the alias,
                // and MyIF97 stays in place for later calls.
                IF97 evalIF97 = MyIF97;

                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        Enth = evalIF97.Region1().Enthalpy(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        Enth = evalIF97.Region2().Enthalpy(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        Enth = evalIF97.Region2ms().Enthalpy(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        // Region 3 is evaluated from density and temperature, so the density is
                        // derived from this pressure and temperature first.
                        Numerics.SI.Density D3 = (Numerics.SI.Density)evalIF97.Region3().SpecificVolume(p, t);
                        Enth = evalIF97.Region3().Enthalpy(D3, t);
                        break;
                    case Enumerations.IF97Region.Region4:
                        // The Region4 result is the vapour enthalpy at t; p plays no part in it.
                        Enth = evalIF97.Region4().VaporEnthalpy(t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        Enth= evalIF97.Region5().Enthalpy(p, t);
                        break;
                    default:
                        // Unlike the other methods here, an unmatched region throws instead of
                        // returning Zero.
                        throw new GalroRiaCoreException(My.Resources.Resources.ErrNoRegion);
                }
                evalIF97 = null;
                return Enth;
            }

            /// <summary>
            /// NoRegion or any unlisted region returns SpecificEntropy.Zero rather than throwing.
            /// </summary>
            internal Numerics.SI.SpecificEntropy Entropy(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.SpecificEntropy entr = Numerics.SI.SpecificEntropy.Zero;
                IF97 evalIF97 = MyIF97;
                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        entr = evalIF97.Region1().Entropy(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        entr = evalIF97.Region2().Entropy(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        entr = evalIF97.Region2ms().Entropy(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        Numerics.SI.Density D3 = (Numerics.SI.Density)evalIF97.Region3().SpecificVolume(p, t);
                        entr = evalIF97.Region3().Entropy(D3, t);
                        break;
                    case Enumerations.IF97Region.Region4:
                        entr = evalIF97.Region4().VaporEntropy(t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        entr = evalIF97.Region5().Entropy(p, t);
                        break;
                }
                evalIF97 = null;
                return entr;
            }

            internal Numerics.SI.SpecificVolume SpecificVolume(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.SpecificVolume vol = Numerics.SI.SpecificVolume.Zero;
                IF97 evalIF97 = MyIF97;
                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        vol = evalIF97.Region1().SpecificVolume(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        vol = evalIF97.Region2().SpecificVolume(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        vol = evalIF97.Region2ms().SpecificVolume(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        vol = evalIF97.Region3().SpecificVolume(p, t);
                        break;
                    case Enumerations.IF97Region.Region4:
                        // Region4 volume is the vapour density at t, converted to a specific
                        // volume by the cast.
                        vol = (Numerics.SI.SpecificVolume)evalIF97.Region4().VaporDensity(t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        vol = evalIF97.Region5().SpecificVolume(p, t);
                        break;
                }
                evalIF97 = null;
                return vol;
            }

            /// <summary>
            /// Region4 is not listed, so a two-phase region yields Zero; the result is typed as a
            /// specific enthalpy, which shares its unit with internal energy.
            /// </summary>
            internal Numerics.SI.SpecificEnthalpy InternalEnergy(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.SpecificEnthalpy slu = Numerics.SI.SpecificEnthalpy.Zero;
                IF97 evalIF97 = MyIF97;
                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        slu = evalIF97.Region1().InternalEnergy(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        slu = evalIF97.Region2().InternalEnergy(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        slu = evalIF97.Region2ms().InternalEnergy(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        Numerics.SI.Density D3 = (Numerics.SI.Density)evalIF97.Region3().SpecificVolume(p, t);
                        slu = evalIF97.Region3().InternalEnergy(D3, t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        slu = evalIF97.Region5().InternalEnergy(p, t);
                        break;
                }
                evalIF97 = null;
                return slu;
            }

            /// <summary>
            /// Region4 is not listed and yields Zero; SolvePH, SolvePV and the other two-phase
            /// branches store the -1 sentinel instead of calling this.
            /// </summary>
            internal Numerics.SI.SpecificHeatCapacity IsobaricHeatCapacity(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.SpecificHeatCapacity cp = Numerics.SI.SpecificHeatCapacity.Zero;
                IF97 evalIF97 = MyIF97;
                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        cp = evalIF97.Region1().IsoBaricHeatCapacity(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        cp = evalIF97.Region2().IsoBaricHeatCapacity(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        cp = evalIF97.Region2ms().IsoBaricHeatCapacity(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        Numerics.SI.Density D3 = (Numerics.SI.Density)evalIF97.Region3().SpecificVolume(p, t);
                        cp = evalIF97.Region3().IsoBaricHeatCapacity(D3, t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        cp = evalIF97.Region5().IsoBaricHeatCapacity(p, t);
                        break;
                }
                evalIF97 = null;
                return cp;
            }

            /// <summary>
            /// Same region handling as IsobaricHeatCapacity, with Zero for Region4 and unlisted
            /// regions.
            /// </summary>
            internal Numerics.SI.SpecificHeatCapacity IsoChoricHeatCapacity(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.SpecificHeatCapacity cv = Numerics.SI.SpecificHeatCapacity.Zero;
                IF97 evalIF97 = MyIF97;
                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        cv = evalIF97.Region1().IsoChoricHeatCapacity(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        cv = evalIF97.Region2().IsoChoricHeatCapacity(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        cv = evalIF97.Region2ms().IsoChoricHeatCapacity(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        Numerics.SI.Density D3 = (Numerics.SI.Density)evalIF97.Region3().SpecificVolume(p, t);
                        cv = evalIF97.Region3().IsoChoricHeatCapacity(D3, t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        cv = evalIF97.Region5().IsoChoricHeatCapacity(p, t);
                        break;
                }
                evalIF97 = null;
                return cv;
            }

            /// <summary>
            /// Region4 has no formula of its own here: t is raised by 0.001 K and the Region 2
            /// formula is used at the same pressure, giving a value just on the vapour side.
            /// </summary>
            internal Numerics.SI.Velocity SpeedOfSound(Numerics.SI.Pressure p, Numerics.SI.Temperature t, Enumerations.IF97Region r)
            {
                Numerics.SI.Velocity Sound = Numerics.SI.Velocity.Zero;
                IF97 evalIF97 = MyIF97;
                switch (r)
                {
                    case Enumerations.IF97Region.Region1:
                        Sound = evalIF97.Region1().SpeedOfSound(p, t);
                        break;
                    case Enumerations.IF97Region.Region2:
                        Sound = evalIF97.Region2().SpeedOfSound(p, t);
                        break;
                    case Enumerations.IF97Region.Region2ms:
                        Sound = evalIF97.Region2ms().SpeedOfSound(p, t);
                        break;
                    case Enumerations.IF97Region.Region3:
                        Numerics.SI.Density D3 = (Numerics.SI.Density)evalIF97.Region3().SpecificVolume(p, t);
                        Sound = evalIF97.Region3().SpeedOfSound(D3, t);
                        break;
                    case Enumerations.IF97Region.Region5:
                        Sound = evalIF97.Region5().SpeedOfSound(p, t);
                        break;
                    case Enumerations.IF97Region.Region4:
                        // The small offset moves the point off the Region4 temperature itself so
                        // that the Region 2 formula is evaluated just above it.
                        t = t + new Numerics.SI.TemperatureInterval(0.001, Numerics.SI.TemperatureInterval.Subunit.kelvin);
                        Sound = evalIF97.Region2().SpeedOfSound(p, t);
                        break;
                }
                evalIF97 = null;
                return Sound;
            }
        }
        #endregion
    }
}
