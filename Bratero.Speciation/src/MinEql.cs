using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Speciation.Entity;
using Velrirel.Numerics.SI;

namespace Bratero.Speciation
{
    /// <summary>
    /// MINEQL-style aqueous equilibrium solver. Components (Components enum) carry total molar
    /// concentrations; complexes and solids come from StaticData.Candidates with their formation
    /// log K (25 C) and enthalpy (kcal/mol). The mass-action / mass-balance equations are solved
    /// by Newton-Raphson on the logarithms of the free component concentrations, with Davies
    /// activity coefficients and a van 't Hoff correction of log K to the solver temperature.
    /// H is a component like the others: its total (TOTH) is the proton excess
    /// [H+] - [OH-] + [HCO3-] + 2[H2CO3] + ..., so a mixture of two speciated waters can be
    /// re-speciated from totals alone.
    /// Data: Properties/ThermoData2.json (complexes) and ThermoData6.json (solids, for saturation
    /// ratios and precipitation) hold formation constants from MINTEQA2 as published with PHREEQC
    /// (minteq.dat, minteq.v4.dat); a DH of 0 means no temperature dependence is known. Water, the
    /// carbonate system and calcite/aragonite carry PHREEQC's analytic log K (phreeqc.dat;
    /// Plummer and Busenberg 1982), which is used in place of DH.
    /// </summary>
    public partial class MinEql
    {
        /// <summary>
        /// Value of gkt / dht in ModifySpecies that means "keep the database value".
        /// </summary>
        public const double NotSupplied = -999;

        /// <summary>
        /// End points of the M (methyl orange) and P (phenolphthalein) alkalinity titrations.
        /// FromAnalyticalInput reads the alkalinity to the M end point.
        /// </summary>
        public const double MAlkalinityEndpointpH = 4.0;
        public const double PAlkalinityEndpointpH = 8.3;

        const double LN10 = 2.302585092994046;
        const double GasConstant = 1.98720425864083e-3;   // kcal/(mol K)
        const double ReferenceTemperatureK = 298.15;
        const double MinimumTemperatureC = 0;
        const double MaximumTemperatureC = 300;
        const int MaxPhaseChanges = 20;

        Temperature mTemp;
        readonly int mMaxIterations;
        readonly List<InputComponent> mInputs;
        readonly Dictionary<Species, SpeciesModification> mMods = new Dictionary<Species, SpeciesModification>();
        State mState;

        /// <summary>
        /// maxIterations bounds the Newton iterations per activity-coefficient update and the
        /// number of those updates; maxComponents is only the initial room for components.
        /// </summary>
        public MinEql(Temperature temperature, int maxIterations, int maxComponents)
        {
            CheckTemperature(temperature);
            mTemp = temperature;
            mMaxIterations = maxIterations;
            mInputs = new List<InputComponent>(maxComponents);
            pHTolerance = 1e-6;
        }

        public MinEql(double tempC) : this(new Temperature(tempC, Temperature.Subunit.Celsius), 80, 10) { }

        /// <summary>
        /// Solver temperature. Setting it keeps the component totals and marks the solution stale,
        /// so the next result is re-solved at the new temperature.
        /// </summary>
        public Temperature Temp
        {
            get { return mTemp; }
            set
            {
                CheckTemperature(value);
                if (value != mTemp)
                {
                    mTemp = value;
                    mState = null;
                }
            }
        }

        /// <summary>
        /// Convergence limit (pH units) of the pH search from M and P alkalinity; the Newton steps
        /// (log10 of free concentrations) and the carbonate search stop 1000 times tighter.
        /// </summary>
        public double pHTolerance { get; set; }

        public bool Solved { get { return mState != null; } }

        #region Input

        public void AssignInput(Components component, double molarConcentration)
        {
            int i = ComponentIndex(component);
            if (i < 0)
            {
                Component data = StaticData.MinEqlComponents[component];
                mInputs.Add(new InputComponent(component, molarConcentration, data.EstimatedLogConcentration, data.MoleWeight, data.IonZ));
            }
            else
            {
                mInputs[i].Concentration = molarConcentration;
            }
            mState = null;
        }

        public double GetComponentInputConcentration(Components component)
        {
            int i = ComponentIndex(component);
            return i < 0 ? 0 : mInputs[i].Concentration;
        }

        public void SetComponentInputConcentration(Components component, double concentration)
        {
            AssignInput(component, concentration);
        }

        public int ComponentIndex(Components component)
        {
            return mInputs.FindIndex(c => c.Component == component);
        }

        /// <summary>
        /// Gives a species another class (e.g. PrecipitableSolid lets a solid precipitate,
        /// Ignore removes a complex) and, unless NotSupplied, another log K (25 C) and enthalpy.
        /// </summary>
        public void ModifySpecies(Species species, SpeciesClass speciesClass, double gkt, double dht)
        {
            mMods[species] = new SpeciesModification(species, speciesClass, gkt, dht);
            mState = null;
        }

        /// <summary>
        /// Drops the log K and enthalpy overrides of a modification; its class stays.
        /// </summary>
        public void ClearSpeciesMod(Species species)
        {
            if (mMods.TryGetValue(species, out SpeciesModification mod))
            {
                mMods[species] = new SpeciesModification(species, mod.Class, NotSupplied, NotSupplied);
                mState = null;
            }
        }

        public void RemoveSpeciesMod(Species species)
        {
            if (mMods.Remove(species))
                mState = null;
        }

        /// <summary>
        /// Turns a pH and an alkalinity (meq/L, titrated to pH 4) measured at the solver
        /// temperature into the totals of carbonate and H, then solves. Throws
        /// MinEqlAlkalinityException when the other components already give more alkalinity at
        /// this pH than reported, unless pHDominantOnLowAlkalinity, in which case the pH is kept
        /// and total carbonate is zero.
        /// </summary>
        public void FromAnalyticalInput(double pH, double alkalinity, bool pHDominantOnLowAlkalinity)
        {
            EnsureInput(Components.H);
            EnsureInput(Components.CO3);
            double tc = CarbonateForAlkalinity(pH, alkalinity / 1000.0, pHDominantOnLowAlkalinity);
            SetInput(Components.CO3, tc);
            State s = Solve(mTemp, pH);
            SetInput(Components.H, s.TotalH);
            mState = s;
        }

        /// <summary>
        /// M and P alkalinity (meq/L) together fix both total carbonate and pH (searched above the
        /// P end point). With a P alkalinity of zero or less the given pH is used.
        /// </summary>
        public void FromAnalyticalInput(double pH, double malk, double palk, bool pHDominantOnLowAlkalinity)
        {
            if (palk > 0)
            {
                double lo = PAlkalinityEndpointpH, hi = 14;
                for (int k = 0; k < 60 && hi - lo > pHTolerance; k++)
                {
                    pH = 0.5 * (lo + hi);
                    EnsureInput(Components.H);
                    EnsureInput(Components.CO3);
                    double p;
                    try
                    {
                        SetInput(Components.CO3, CarbonateForAlkalinity(pH, malk / 1000.0, false));
                        p = Solve(mTemp, PAlkalinityEndpointpH).EndpointH - Solve(mTemp, pH).TotalH;
                    }
                    catch (MinEqlAlkalinityException)
                    {
                        p = double.PositiveInfinity;    // hydroxide alone exceeds M: pH too high
                    }
                    if (p * 1000.0 > palk) hi = pH; else lo = pH;
                }
            }
            FromAnalyticalInput(pH, malk, pHDominantOnLowAlkalinity);
        }

        #endregion

        #region Results

        public double SolvedpH()
        {
            return Current().pH;
        }

        public double IonicStrength()
        {
            return Current().IonicStrength;
        }

        public double ComponentEquilConcentration(int componentIndex)
        {
            State s = Current();
            Sp sp = s.Species.FirstOrDefault(x => x.Id == (int)mInputs[componentIndex].Component);
            return sp == null ? 0 : sp.Conc;
        }

        /// <summary>
        /// Equilibrium concentration (mol/L) of a component, complex or precipitated solid; 0 for a
        /// species that is not formed.
        /// </summary>
        public double GetSpeciesData(int speciesId)
        {
            Sp sp = Current().Species.FirstOrDefault(x => x.Id == speciesId);
            return sp == null ? 0 : sp.Conc;
        }

        public MolarConcentration GetMolarConcentration(Species species)
        {
            return new MolarConcentration(GetSpeciesData((int)species), MolarConcentration.Subunit.mole_per_liter);
        }

        public int SpeciesIndex(Species species)
        {
            return Current().Species.FindIndex(x => x.Id == (int)species);
        }

        public int[] SpeciesIDs(SpeciesClass speciesClass)
        {
            State s = Current();
            switch (speciesClass)
            {
                case SpeciesClass.SolubleComponent:
                    return s.Species.Where(x => x.IsComponent).Select(x => x.Id).ToArray();
                case SpeciesClass.SolubleComplex:
                    return s.Species.Where(x => !x.IsComponent && !x.Solid).Select(x => x.Id).ToArray();
                case SpeciesClass.Ignore:
                    return s.Saturation.Keys.Where(id => s.Species.All(x => x.Id != id)).ToArray();
                default:
                    return mMods.Values.Where(m => m.Class == speciesClass).Select(m => (int)m.SpeciesID).ToArray();
            }
        }

        /// <summary>
        /// Alkalinity (equivalents per liter) to the given end point pH: the strong acid that takes
        /// the water from its equilibrium to that pH, less the free acid (H+ - OH-) at the end
        /// point itself, so pure water has none and P alkalinity below pH 8.3 is negative.
        /// </summary>
        public MolarConcentration GetMolarAlkalinity(double endpointpH)
        {
            State s = Current();
            double alk = Solve(mTemp, endpointpH).EndpointH - s.TotalH;
            return new MolarConcentration(alk, MolarConcentration.Subunit.mole_per_liter);
        }

        /// <summary>
        /// Saturation ratio IAP/Ksp of every solid whose components are present, keyed by
        /// species ID, after re-speciating the same totals at temperature T.
        /// </summary>
        public Dictionary<int, double> ScalingIndexAtT(Temperature temperature)
        {
            CheckTemperature(temperature);
            return new Dictionary<int, double>(Solve(temperature, null).Saturation);
        }

        /// <summary>
        /// Saturation ratios after bringing the water to targetpH (acid or base added, other
        /// totals kept) at the solver temperature.
        /// </summary>
        public Dictionary<int, double> ScalingIndexAtpH(double targetpH)
        {
            return new Dictionary<int, double>(Solve(mTemp, targetpH).Saturation);
        }

        #endregion

        #region Solver

        /// <summary>One species in a solution: a component, a complex or an active solid.</summary>
        class Sp
        {
            public int Id;
            public double LnK;
            public int[] Idx;
            public double[] Coef;
            public int Z;
            public double Conc;
            public bool Solid;
            public bool IsComponent;
        }

        class State
        {
            public List<Sp> Species;
            public double IonicStrength;
            public double pH;
            public double TotalH;
            public Dictionary<int, double> Saturation;

            /// <summary>
            /// TOTH without the free H+ and OH- of the water itself: the proton level that an
            /// alkalinity titration to this pH counts (its end-point acid excess is not alkalinity).
            /// </summary>
            public double EndpointH
            {
                get
                {
                    double hPlus = Species.Where(s => s.Id == (int)Speciation.Species.H).Sum(s => s.Conc);
                    double ohMinus = Species.Where(s => s.Id == (int)Speciation.Species.OH).Sum(s => s.Conc);
                    return TotalH - hPlus + ohMinus;
                }
            }
        }

        State Current()
        {
            if (mState == null)
                mState = Solve(mTemp, null);
            return mState;
        }

        static void CheckTemperature(Temperature temperature)
        {
            double c = temperature[Temperature.Subunit.Celsius];
            if (double.IsNaN(c) || c < MinimumTemperatureC || c > MaximumTemperatureC)
            {
                var ex = new MinEqlTemperatureException();
                ex.Data[MinEqlException.ErrTemp] = c;
                ex.Data[MinEqlException.ErrLimitLow] = MinimumTemperatureC;
                ex.Data[MinEqlException.ErrLimitHigh] = MaximumTemperatureC;
                throw ex;
            }
        }

        void EnsureInput(Components component)
        {
            if (ComponentIndex(component) < 0)
                AssignInput(component, 0);
        }

        void SetInput(Components component, double value)
        {
            mInputs[ComponentIndex(component)].Concentration = value;
            mState = null;
        }

        /// <summary>
        /// Total carbonate (mol/L) that gives the alkalinity (eq/L) at the fixed pH. The
        /// alkalinity grows with total carbonate, so the root is bracketed and then found by
        /// regula falsi (Illinois).
        /// </summary>
        double CarbonateForAlkalinity(double pH, double alkalinity, bool pHDominant)
        {
            Func<double, double> f = tc =>
            {
                SetInput(Components.CO3, tc);
                return Solve(mTemp, MAlkalinityEndpointpH).EndpointH - Solve(mTemp, pH).TotalH - alkalinity;
            };
            double lo = 0, flo = f(0);
            if (flo > 0)
            {
                if (pHDominant)
                    return 0;
                var ex = new MinEqlAlkalinityException();
                ex.Data[MinEqlException.ErrSampleAlk] = alkalinity * 1000.0;
                ex.Data[MinEqlException.ErrSamplepH] = pH;
                throw ex;
            }
            if (flo == 0)
                return 0;
            double hi = Math.Max(alkalinity, 1e-9), fhi = f(hi);
            // more than 10 mol/L of carbonate is no water: the alkalinity cannot be reached at this pH
            while (fhi < 0 && hi < 10)
            {
                lo = hi; flo = fhi;
                hi *= 4; fhi = f(hi);
            }
            if (fhi < 0)
            {
                var ex = new MinEqlAlkalinityException("Alkalinity cannot be reached at this pH.");
                ex.Data[MinEqlException.ErrSampleAlk] = alkalinity * 1000.0;
                ex.Data[MinEqlException.ErrSamplepH] = pH;
                throw ex;
            }
            double x = hi;
            int side = 0;
            for (int k = 0; k < 200; k++)
            {
                x = (lo * fhi - hi * flo) / (fhi - flo);
                double fx = f(x);
                if (Math.Abs(fx) <= pHTolerance * 1e-3 * Math.Max(alkalinity, 1e-6) || hi - lo <= 1e-15 + 1e-12 * hi)
                    break;
                if (fx > 0)
                {
                    hi = x; fhi = fx;
                    if (side == 1) flo /= 2;
                    side = 1;
                }
                else
                {
                    lo = x; flo = fx;
                    if (side == -1) fhi /= 2;
                    side = -1;
                }
            }
            return x;
        }

        /// <summary>
        /// log K at temperature T from log K at 25 C: moved by the change since 25 C of the analytic
        /// expression A + B T + C/T + D log10 T + E/T^2 when the data give one, else by the enthalpy
        /// (van 't Hoff).
        /// </summary>
        static double LogKAtT(double logK25, double dH, double kelvin, double[] analytic)
        {
            if (analytic != null)
                return logK25 + Analytic(analytic, kelvin) - Analytic(analytic, ReferenceTemperatureK);
            return logK25 - dH / (LN10 * GasConstant) * (1.0 / kelvin - 1.0 / ReferenceTemperatureK);
        }

        static double Analytic(double[] a, double kelvin) => a[0] + a[1] * kelvin + a[2] / kelvin + a[3] * Math.Log10(kelvin) + a[4] / (kelvin * kelvin);

        /// <summary>
        /// Davies constant A from the dielectric constant and density of water (A = 1.82483e6
        /// sqrt(rho) / (eps T)^1.5); eps = 87.74 exp(-0.00458 t) and the density are fits to
        /// 0-300 C.
        /// </summary>
        static double DaviesA(double celsius)
        {
            double eps = 87.74 * Math.Exp(-0.00458 * celsius);
            double rho = 1.0 - 3.6e-6 * (celsius - 4) * (celsius - 4);
            return 1.82483e6 * Math.Sqrt(rho) / Math.Pow(eps * (celsius + 273.15), 1.5);
        }

        static double LnGamma(int z, double a, double ionicStrength)
        {
            if (z == 0) return 0;
            double s = Math.Sqrt(ionicStrength);
            return -LN10 * a * z * z * (s / (1 + s) - 0.3 * ionicStrength);
        }

        /// <summary>
        /// Builds the species of the current inputs at temperature T and solves them, with H fixed
        /// at fixedpH when given (its total is then an output). Solids of class PrecipitableSolid
        /// or DissolvablePrecipitatedSolid join the solution while supersaturated.
        /// </summary>
        State Solve(Temperature temperature, double? fixedpH)
        {
            EnsureInput(Components.H);
            double kelvin = temperature[Temperature.Subunit.kelvin];
            double a = DaviesA(temperature[Temperature.Subunit.Celsius]);
            int n = mInputs.Count;
            int h = ComponentIndex(Components.H);
            bool[] present = mInputs.Select((c, i) => i == h || c.Concentration > 0).ToArray();

            var aqueous = new List<Sp>();
            var solids = new List<Sp>();
            var precipitable = new List<Sp>();
            for (int i = 0; i < n; i++)
            {
                if (present[i])
                    aqueous.Add(new Sp { Id = (int)mInputs[i].Component, Idx = new[] { i }, Coef = new[] { 1.0 }, Z = mInputs[i].Charge, IsComponent = true });
            }
            foreach (var list in StaticData.Candidates)
            {
                if (list.Value == null) continue;
                foreach (SpeciesCandidate c in list.Value)
                {
                    SpeciesClass cls = list.Key;
                    double logK = c.LogK, dH = c.DH;
                    double[] analytic = c.Analytic;
                    if (mMods.TryGetValue((Species)c.ID, out SpeciesModification mod))
                    {
                        if (mod.Class != SpeciesClass.None) cls = mod.Class;
                        if (mod.gKt != NotSupplied) logK = mod.gKt;
                        if (mod.dHt != NotSupplied) { dH = mod.dHt; analytic = null; }   // a given enthalpy replaces the analytic expression
                    }
                    int[] idx = c.Components.Select(x => ComponentIndex(x.CompID)).ToArray();
                    if (idx.Any(i => i < 0 || !present[i])) continue;
                    bool solid = c.ID >= (int)Species.CaCO3_VI;
                    var sp = new Sp
                    {
                        Id = c.ID,
                        LnK = LN10 * LogKAtT(logK, dH, kelvin, analytic),
                        Idx = idx,
                        Coef = c.Components.Select(x => (double)x.Coeff).ToArray(),
                        Z = idx.Select((i, k) => c.Components[k].Coeff * mInputs[i].Charge).Sum(),
                        Solid = solid,
                    };
                    if (!solid && cls == SpeciesClass.SolubleComplex) aqueous.Add(sp);
                    else if (solid && (cls == SpeciesClass.PrecipitableSolid || cls == SpeciesClass.DissolvablePrecipitatedSolid)) precipitable.Add(sp);
                    else if (solid) solids.Add(sp);
                }
            }

            // ln of the free concentrations, started from the totals capped by the estimated log concentrations
            double[] x = new double[n];
            for (int i = 0; i < n; i++)
            {
                if (i == h) x[i] = -LN10 * (fixedpH ?? 7.0);
                else if (present[i]) x[i] = Math.Log(Math.Min(mInputs[i].Concentration, Math.Pow(10, mInputs[i].EstimatedLogConcentration)));
            }
            bool[] unknown = present.Select((p, i) => p && !(i == h && fixedpH.HasValue)).ToArray();

            var active = new List<Sp>();
            double ionic = 0;
            for (int phase = 0; ; phase++)
            {
                ionic = Newton(aqueous, active, x, unknown, h, fixedpH, a, ionic);
                if (phase >= MaxPhaseChanges) break;
                Sp dissolved = active.Where(s => s.Conc < 0).OrderBy(s => s.Conc).FirstOrDefault();
                if (dissolved != null) { active.Remove(dissolved); continue; }
                double[] lg = LnGammas(a, ionic);
                Sp next = precipitable.Where(s => !active.Contains(s))
                    .Select(s => new { s, si = LnSaturation(s, x, lg) })
                    .Where(p => p.si > 1e-9).OrderByDescending(p => p.si).Select(p => p.s).FirstOrDefault();
                if (next == null) break;
                next.Conc = 0;
                active.Add(next);
            }

            double[] g = LnGammas(a, ionic);
            var state = new State { Species = aqueous.Concat(active).ToList(), IonicStrength = ionic, Saturation = new Dictionary<int, double>() };
            state.TotalH = state.Species.Sum(s => Coefficient(s, h) * s.Conc);
            state.pH = -(x[h] + g[h]) / LN10;
            foreach (Sp s in solids.Concat(precipitable))
                state.Saturation[s.Id] = Math.Exp(LnSaturation(s, x, g));
            return state;
        }

        static double Coefficient(Sp s, int component)
        {
            int k = Array.IndexOf(s.Idx, component);
            return k < 0 ? 0 : s.Coef[k];
        }

        /// <summary>ln activity coefficient of each input component at ionic strength I.</summary>
        double[] LnGammas(double a, double ionic)
        {
            return mInputs.Select(c => LnGamma(c.Charge, a, ionic)).ToArray();
        }

        /// <summary>ln(K IAP) of a species from the free component concentrations x and their ln gammas.</summary>
        static double LnSaturation(Sp s, double[] x, double[] lg)
        {
            double v = s.LnK;
            for (int k = 0; k < s.Idx.Length; k++)
                v += s.Coef[k] * (x[s.Idx[k]] + lg[s.Idx[k]]);
            return v;
        }

        /// <summary>
        /// Newton-Raphson on the ln free concentrations of the unknown components and the moles of
        /// the active solids, inside an outer loop that updates the activity coefficients from the
        /// ionic strength until it settles. Residuals: the mass balance of each unknown component
        /// and, per active solid, ln(K IAP) = 0. A component whose species sum is far off its
        /// total is first brought near it by scaling (continued fraction), which keeps Newton in
        /// its region of convergence. Returns the ionic strength; concentrations stay in Sp.Conc.
        /// </summary>
        double Newton(List<Sp> aqueous, List<Sp> active, double[] x, bool[] unknown, int h, double? fixedpH, double a, double ionic)
        {
            int[] u = Enumerable.Range(0, x.Length).Where(i => unknown[i]).ToArray();
            int m = u.Length + active.Count;
            int[] row = Enumerable.Repeat(-1, x.Length).ToArray();
            for (int r = 0; r < u.Length; r++) row[u[r]] = r;
            var all = aqueous.Concat(active).ToList();

            for (int outer = 0; outer < mMaxIterations; outer++)
            {
                double[] lg = LnGammas(a, ionic);
                if (fixedpH.HasValue)
                    x[h] = -LN10 * fixedpH.Value - lg[h];
                bool converged = false;
                for (int iter = 0; iter < mMaxIterations && !converged; iter++)
                {
                    foreach (Sp s in aqueous)
                        s.Conc = Math.Exp(Math.Min(LnSaturation(s, x, lg) - LnGamma(s.Z, a, ionic), 300));

                    double[] res = new double[m];
                    double[] sum = new double[m];
                    double[] maxCoef = new double[m];
                    bool[] mixed = new bool[m];
                    var jac = new double[m, m];
                    for (int r = 0; r < u.Length; r++)
                        res[r] = -mInputs[u[r]].Concentration;
                    foreach (Sp s in all)
                    {
                        for (int k = 0; k < s.Idx.Length; k++)
                        {
                            int r = row[s.Idx[k]];
                            if (r < 0) continue;
                            res[r] += s.Coef[k] * s.Conc;
                            sum[r] += Math.Abs(s.Coef[k] * s.Conc);
                            maxCoef[r] = Math.Max(maxCoef[r], s.Coef[k]);
                            mixed[r] |= s.Coef[k] < 0 || s.Solid;
                            if (s.Solid) continue;
                            for (int l = 0; l < s.Idx.Length; l++)
                            {
                                int c = row[s.Idx[l]];
                                if (c >= 0) jac[r, c] += s.Coef[k] * s.Coef[l] * s.Conc;
                            }
                        }
                    }
                    for (int p = 0; p < active.Count; p++)
                    {
                        Sp s = active[p];
                        int r = u.Length + p;
                        res[r] = LnSaturation(s, x, lg);
                        sum[r] = 1;
                        for (int k = 0; k < s.Idx.Length; k++)
                        {
                            int c = row[s.Idx[k]];
                            if (c < 0) continue;
                            jac[r, c] = s.Coef[k];
                            jac[c, r] = s.Coef[k];
                        }
                    }

                    double worst = 0;
                    for (int r = 0; r < m; r++)
                        worst = Math.Max(worst, Math.Abs(res[r]) / (sum[r] + 1e-300));
                    if (worst < 1e-12)
                    {
                        converged = true;
                        break;
                    }

                    // continued fraction for components far off their total (positive stoichiometry only)
                    bool scaled = false;
                    for (int r = 0; r < u.Length; r++)
                    {
                        double total = mInputs[u[r]].Concentration;
                        double ratio = (res[r] + total) / total;
                        if (!mixed[r] && total > 0 && (ratio > 10 || ratio < 0.1))
                        {
                            x[u[r]] -= Math.Log(ratio) / maxCoef[r];
                            scaled = true;
                        }
                    }
                    if (scaled)
                        continue;

                    double[] delta = SolveLinear(jac, res.Select(v => -v).ToArray());
                    double largest = 0;
                    for (int r = 0; r < u.Length; r++)
                        largest = Math.Max(largest, Math.Abs(delta[r]));
                    double f = largest > LN10 ? LN10 / largest : 1;
                    for (int r = 0; r < u.Length; r++)
                        x[u[r]] += f * delta[r];
                    for (int p = 0; p < active.Count; p++)
                        active[p].Conc += f * delta[u.Length + p];
                    if (largest < LN10 * pHTolerance * 1e-3)
                        converged = true;
                }
                if (!converged)
                    break;
                foreach (Sp s in aqueous)
                    s.Conc = Math.Exp(Math.Min(LnSaturation(s, x, lg) - LnGamma(s.Z, a, ionic), 300));
                double newIonic = 0.5 * aqueous.Sum(s => s.Z * s.Z * s.Conc);
                if (Math.Abs(newIonic - ionic) <= 1e-14 + 1e-10 * newIonic)
                    return newIonic;
                ionic = newIonic;
            }
            var ex = new MinEqlException("MinEql did not converge.");
            ex.Data[MinEqlException.ErrNN] = mMaxIterations;
            ex.Data[MinEqlException.ErrTemp] = mTemp[Temperature.Subunit.Celsius];
            throw ex;
        }

        /// <summary>
        /// Gaussian elimination with partial pivoting on the symmetrically scaled system, so rows
        /// of very different magnitude (1e-12 ... 1 mol/L) pivot fairly.
        /// </summary>
        static double[] SolveLinear(double[,] jac, double[] rhs)
        {
            int m = rhs.Length;
            double[] d = new double[m];
            for (int i = 0; i < m; i++)
                d[i] = jac[i, i] > 0 ? 1 / Math.Sqrt(jac[i, i]) : 1;
            var mat = new Matrix(m, m + 1);
            for (int i = 0; i < m; i++)
            {
                for (int j = 0; j < m; j++)
                    mat.Data[i, j] = d[i] * jac[i, j] * d[j];
                mat.Data[i, m] = d[i] * rhs[i];
            }
            double[,] A = mat.Data;
            for (int c = 0; c < m; c++)
            {
                int p = c;
                for (int r = c + 1; r < m; r++)
                    if (Math.Abs(A[r, c]) > Math.Abs(A[p, c])) p = r;
                if (Math.Abs(A[p, c]) < 1e-300)
                    throw new MinEqlException("MinEql: singular Jacobian (a phase rule violation among the solids?).");
                if (p != c)
                    for (int j = c; j <= m; j++) { double t = A[c, j]; A[c, j] = A[p, j]; A[p, j] = t; }
                for (int r = c + 1; r < m; r++)
                {
                    double q = A[r, c] / A[c, c];
                    if (q == 0) continue;
                    for (int j = c; j <= m; j++) A[r, j] -= q * A[c, j];
                }
            }
            double[] y = new double[m];
            for (int r = m - 1; r >= 0; r--)
            {
                double s = A[r, m];
                for (int j = r + 1; j < m; j++) s -= A[r, j] * y[j];
                y[r] = s / A[r, r];
            }
            for (int i = 0; i < m; i++) y[i] *= d[i];
            return y;
        }

        #endregion
    }
}
