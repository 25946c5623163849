using Bratero.EnvisionPlatform.Library.Base.Community;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    /// <summary>
    /// Describes one named measurement usage: its Velrirel.Core unit name, the allowed subunits and
    /// the US and metric default subunits. Property setters fill symbols through
    /// DimensionalUnitConverter.LoadSymbol, so the order of assignment decides which symbols get
    /// loaded.
    /// </summary>
    public class DimensionalUsageKey
    {
        private static readonly Assembly VelrirelCoreAssembly = Assembly.Load(new AssemblyName("Velrirel.Core"));
        private const string SubunitFraction = "Fraction";
        private const string SubunitReciprocalVolume = "ReciprocalVolume";
        private const string SubunitAnnualRate = "AnnualRate";
        private const string SubunitEnergyCost = "EnergyCost";
        internal const string Currency = "Currency";

        #region Statics
        //The list of usage keys - access it via the static instance property.
        private static List<DimensionalUsageKey> mUsageKeys;
        /// <summary>
        /// Throws until one of the Init overloads has run. After that it returns the same cached
        /// list.
        /// </summary>
        public static List<DimensionalUsageKey> UsageKeys
        {
            get
            {
                if (mUsageKeys == null)
                {
                    throw new InvalidOperationException("Missing call to DimensionalUsageKey.Init at application startup.");
                }
                return mUsageKeys;
            }
        }

        #endregion

        #region Properties

        #region Unit Properties

        private string mUnit;
        #endregion

        #region Subunit Properties

        private List<SubUnit> mSubunits;
        private string mDefaultSubUnitUS;
        private string mDefaultSubUnitMetric;
        private SubUnit mUSDefaultSubUnit;
        private SubUnit mMetricDefaultSubUnit;

        #endregion

        #region General Properties

        public string Name { get; set; }

        public string Unit
        {
            get
            {
                return mUnit;
            }
            set
            {
                mUnit = value;
                // Symbols are only loaded when SubUnits is already set. Defaults are re-resolved
                // by name when either default is missing, and may stay null if a name has no
                // match.
                if (SubUnits != null && SubUnits.Any() && Unit != Currency)
                {
                    DimensionalUnitConverter.LoadSymbol(mUnit, SubUnits);
                    if (MetricDefaultSubUnit == null || USDefaultSubUnit == null)
                    {
                        mUSDefaultSubUnit = SubUnits.FirstOrDefault(s => s.Name == mDefaultSubUnitUS);
                        mMetricDefaultSubUnit = SubUnits.FirstOrDefault(s => s.Name == mDefaultSubUnitMetric);
                        DimensionalUnitConverter.LoadSymbol(mUnit, new List<SubUnit>() { mUSDefaultSubUnit, mMetricDefaultSubUnit });
                    }
                }
            }
        }

        /// <summary>
        /// Controls the subunits that can be used as the <see cref="UnitType"/>'s subunit in-app.
        /// </summary>
        public List<SubUnit> SubUnits
        {
            get
            {
                return mSubunits;
            }
            set
            {
                // This runs before mSubunits is assigned, so it checks the incoming value
                // directly. With a non-empty Unit, a null value would fail in LoadSymbol.
                if (!string.IsNullOrEmpty(Unit) && Unit != Currency)
                {
                    DimensionalUnitConverter.LoadSymbol(Unit, value);
                    if (!string.IsNullOrEmpty(mDefaultSubUnitUS) && !string.IsNullOrEmpty(mDefaultSubUnitMetric))
                    {
                        mUSDefaultSubUnit = value.FirstOrDefault(s => s.Name == mDefaultSubUnitUS);
                        mMetricDefaultSubUnit = value.FirstOrDefault(s => s.Name == mDefaultSubUnitMetric);
                        DimensionalUnitConverter.LoadSymbol(Unit, new List<SubUnit>() { mUSDefaultSubUnit, mMetricDefaultSubUnit });
                    }
                }
                mSubunits = value;
            }
        }

        /// <summary>
        /// Gets whether this measurement type uses a "Currency" subunit. Does not invoke an SI unit assembly.
        /// </summary>
        public bool IsCurrency
        {
            get { return Unit == Currency; }
            // The setter ignores its value, since IsCurrency is always derived from Unit.
            set { }
        }
        /// <summary>
        /// Sets the (internal reference name) subunit to treat as the US <see cref="USDefaultSubUnit"/> instance internally.
        /// </summary>
        public string DefaultSubUnitUS
        {
            get { return mDefaultSubUnitUS; }
            set
            {
                mDefaultSubUnitUS = value;
                if (SubUnits != null && SubUnits.Any() && !string.IsNullOrEmpty(Unit) && Unit != Currency)
                {
                    mUSDefaultSubUnit = SubUnits.FirstOrDefault(s => s.Name == mDefaultSubUnitUS);
                    if (mUSDefaultSubUnit != null)
                    {
                        DimensionalUnitConverter.LoadSymbol(Unit, new List<SubUnit>() { mUSDefaultSubUnit });
                    }
                }
            }
        }
        /// <summary>
        /// Sets the (internal reference name) subunit to treat as the metric <see cref="MetricDefaultSubUnit"/> instance internally (e.g. "meters" as a default raw length instead of "feet").
        /// </summary>
        public string DefaultSubUnitMetric
        {
            get { return mDefaultSubUnitMetric; }
            set
            {
                mDefaultSubUnitMetric = value;
                if (SubUnits != null && SubUnits.Any() && !string.IsNullOrEmpty(Unit) && Unit != Currency)
                {
                    mMetricDefaultSubUnit = SubUnits.FirstOrDefault(s => s.Name == mDefaultSubUnitMetric);
                    if (mMetricDefaultSubUnit != null)
                    {
                        DimensionalUnitConverter.LoadSymbol(Unit, new List<SubUnit>() { mMetricDefaultSubUnit });
                    }
                }
            }
        }

        [JsonIgnore]
        public SubUnit USDefaultSubUnit
        {
            get
            {
                return mUSDefaultSubUnit;
            }
        }

        [JsonIgnore]
        public SubUnit MetricDefaultSubUnit
        {
            get
            {
                return mMetricDefaultSubUnit;
            }
        }

        /// <summary>
        /// Gets the type of the measurement, e.g. Velrirel.Numerics.SI.Temperature, from the Velrirel.Core assembly.
        /// </summary>
        public Type UnitType
        {
            get
            {
                return VelrirelCoreAssembly.GetType($"Velrirel.Numerics.SI.{Unit}");
            }
        }

        /// <summary>
        /// Gets the subunit enum type of the measurement, e.g. Velrirel.Numerics.SI.Temperature+Subunit, from the Velrirel.Core assembly.
        /// </summary>
        public Type SubunitEnumType
        {
            get
            {
                return VelrirelCoreAssembly.GetType($"Velrirel.Numerics.SI.{Unit}+Subunit");
            }
        }

        #endregion

        #endregion
        #region Methods
        /// <summary>
        /// This goes through the parameterless Init, so it loads or reuses the embedded resource
        /// even if no other Init has run. An unknown name returns null.
        /// </summary>
        public static DimensionalUsageKey GetDimensionalUsageKey(string usageKeyName)
        {
            return Init().FirstOrDefault(k => k.Name == usageKeyName);
        }

        #endregion

        public DimensionalUsageKey() { }

        public DimensionalUsageKey(string name, string unit, List<SubUnit> subUnits, string usDefaultSubUnit, string metricDefaultSubUnit)
        {
            Name = name;
            // Order matters here. Unit is set while SubUnits is still null, so no symbols load
            // then. Setting SubUnits loads them, and each default setter then resolves its own
            // subunit.
            Unit = unit;
            SubUnits = subUnits;
            DefaultSubUnitUS = usDefaultSubUnit;
            DefaultSubUnitMetric = metricDefaultSubUnit;
        }

        /// <summary>
        /// Initializes the usage keys from JSON.
        /// </summary>
        /// <param name="json">JSON to initialize this model.</param>
        /// <returns></returns>
        public static List<DimensionalUsageKey> Init(string json)
        {
            // Only the first successful call deserializes. Later calls return the cached list and
            // ignore their json argument.
            return mUsageKeys ?? (mUsageKeys = JsonConvert.DeserializeObject<List<DimensionalUsageKey>>(json));
        }

        /// <summary>
        /// Initializes the usage keys from the given embedded assembly resource.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="resourceName"></param>
        public static List<DimensionalUsageKey> Init(Assembly assembly, string resourceName)
        {
            return (mUsageKeys == null)
                ? Init(ResourceLoader.GetEmbeddedResourceString(assembly, resourceName))
                : mUsageKeys;
        }

        /// <summary>
        /// Initializes from the usage keys embedded in this assembly as "DimensionalUsageKeys.json".
        /// </summary>
        /// <returns></returns>
        public static List<DimensionalUsageKey> Init()
        {
            return Init(Assembly.Load(new AssemblyName("Bratero.EnvisionPlatform.Library.Model")), "DimensionalUsageKeys.json");
        }
    }
}
