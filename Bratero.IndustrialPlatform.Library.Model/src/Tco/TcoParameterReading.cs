/*
 * Holds one TCO parameter's value as text, date or number with unit, sub-unit and currency, and
 * recomputes dependent readings when its number, date or sub-unit changes. Each such change raises
 * PropertyChanged and then Calculate, which resolves input and output ids through the shared
 * ParameterToReadingMap and writes results into output readings, whose own setters cascade
 * further. Results come from link and arithmetic rules, from methods found by reflection in a
 * loaded assembly, or from BoilerCalculate, which on Android reuses a cached result while the
 * tracked inputs match. Calculate only has work once UpdateCalculationsAndReadings has attached
 * calculations and readings, and PrepareReading fills unit, sub-unit, currency and calculator
 * class from the parameter definition.
 */
using Bratero.CorePlatform.Library.Base.UnitConversion;
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Entity.Currency;
using Bratero.CorePlatform.Library.Model.AssetTree;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.IndustrialPlatform.Library.Base.Extensions;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Entity;
using Bratero.IndustrialPlatform.Library.Model.DimensionalUsageKeys;
using Bratero.IndustrialPlatform.Library.Model.Tco.Boiler;
using Newtonsoft.Json;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Bratero.EnvisionPlatform.Library.Base.Tco;
using StringExt = Bratero.IndustrialPlatform.Library.Base.Extensions.StringExt;
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.UnitConversion;
using units = Bratero.Modeling.Species;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// Newtonsoft.Json writes only the properties without [JsonIgnore]. The calculation wiring,
    /// project version, reflection settings, IsEnabled, Error, Exception and formatted views are
    /// left out and must be set again after loading. Newtonsoft.Json builds this class through its
    /// public parameterless constructor and then assigns properties through their setters, so each
    /// number, date or sub-unit it assigns runs Calculate over the still-empty calculation list.
    /// </summary>
    public class TcoParameterReading : INotifyPropertyChanged
    {
        private string mParameterId;
        private bool mIsEnabled;
        private string mError;
        private Exception mException;
        /// <summary>
        /// Holds the number in the form DimensionalUnitConverter.Convert receives with an empty
        /// source sub-unit; the display properties convert it to SubUnitSelected on every read
        /// rather than storing the converted figure.
        /// </summary>
        private Double? mNumericValue;
        private string mStringValue;
        private DateTime? mDateTimeValue;
        private string mDimensionalUnit;
        private DimensionalSubUnit mSubUnitSelected;
        private string mConversionSource;
        private CurrencyEntity mCurrency;
        /// <summary>
        /// Default assembly searched for calculator classes. Calculate and
        /// PerformCalculationViaReflection overwrite it whenever a calculation carries its own
        /// AssemblyPath, and the new value then stays for later calculations on this reading.
        /// </summary>
        private string mAssemblyName = "Bratero.EnvisionPlatform.Library.Calculation";
        /// <summary>
        /// Full class name that the reflective calls look up inside the assembly named by
        /// mAssemblyName; PrepareReading builds it, and a calculation's own AssemblyClass replaces
        /// it.
        /// </summary>
        private string mAssemblyClass;
        private string mLinkedValue;
        private bool mIsValid;
        private string mUnit;
        private string mUsageKey;

        /// <summary>
        /// Calculations in which this reading takes part, filled by UpdateCalculationsAndReadings.
        /// Calculate runs all of them in list order each time the number, date or sub-unit changes,
        /// and a null list makes Calculate do nothing.
        /// </summary>
        [JsonIgnore]
        public List<TcoCalculation> ParameterCalculations { get; set; }
        /// <summary>
        /// Lookup from parameter id to reading, used to turn a calculation's InputParameters and
        /// OutputParameters ids into readings. Ids absent from the map are dropped without error,
        /// which shifts the positions of the remaining values.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, TcoParameterReading> ParameterToReadingMap { get; set; }

        /// <summary>
        /// Prefix of every cache key built in BoilerCalculate, so cached boiler results are shared
        /// between readings of the same project version.
        /// </summary>
        [JsonIgnore]
        public Guid ProjectVersionId { get; set; }

        /// <summary>
        /// Creates empty calculation and map collections so Calculate and
        /// UpdateCalculationsAndReadings can run at once; everything else starts at its default,
        /// with AssemblyName taken from its field initializer.
        /// </summary>
        public TcoParameterReading()
        {
            ParameterCalculations = new List<TcoCalculation>();
            ParameterToReadingMap = new Dictionary<string, TcoParameterReading>();
        }

        /// <summary>
        /// Builds a complete reading. The collections are created before any value is assigned, so
        /// the Calculate run by the NumericValue, DateTimeValue and SubUnitSelected setters below
        /// finds an empty list and changes nothing. DimensionalUnit is set while SubUnitSelected is
        /// still null, so its setter skips symbol loading; the SubUnitSelected setter then loads
        /// the symbol with the unit already present.
        /// </summary>
        public TcoParameterReading(string parameterId,
            double? numericValue,
            string stringValue,
            DateTime? dateTimeValue,
            string dimensionalUnit,
            DimensionalSubUnit subUnitSelected,
            CurrencyEntity currency,string conversionSource)
        {
            // Assigned first because the DimensionalUnit and SubUnitSelected setters pass
            // ConversionSource to DimensionalUnitConverter.LoadUnitsSymbol; assigning it after
            // them would load symbols under a null source.
            ConversionSource = conversionSource;
            ParameterCalculations = new List<TcoCalculation>();
            ParameterToReadingMap = new Dictionary<string, TcoParameterReading>();
            ParameterId = parameterId;
            NumericValue = numericValue;
            StringValue = stringValue;
            DateTimeValue = dateTimeValue;
            DimensionalUnit = dimensionalUnit;
            SubUnitSelected = subUnitSelected;
            Currency = currency;
        }

        /// <summary>
        /// Same as the other constructor but takes the sub-unit by name. ParameterCalculations and
        /// ParameterToReadingMap are not created here and stay null, so the Calculate calls
        /// triggered by the assignments below stop at their null check, and
        /// UpdateCalculationsAndReadings needs both collections assigned before it is called.
        /// </summary>
        public TcoParameterReading(string parameterId,
           double? numericValue,
           string stringValue,
           DateTime? dateTimeValue,
           string dimensionalUnit,
           string selectedSubUnit,
           CurrencyEntity currency,
           string conversionSource)
        {
            ConversionSource = conversionSource;
            ParameterId = parameterId;
            NumericValue = numericValue;
            StringValue = stringValue;
            DateTimeValue = dateTimeValue;
            DimensionalUnit = dimensionalUnit;
            // Wraps the name in a new DimensionalSubUnit; since DimensionalUnit was set on the
            // line before, the SubUnitSelected setter loads its symbol when the unit is non-empty.
            SubUnitSelected = new DimensionalSubUnit(selectedSubUnit,3,false);
            Currency = currency;

        }

        /// <summary>
        /// Raises PropertyChanged before running Calculate, so listeners see the new value before
        /// dependent output readings are updated. Names such as DisplayValue or UnitSymbol only
        /// notify; just the three names tested below cause recalculation, so a NumericValue change
        /// runs Calculate once despite its five notifications.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            if (name == nameof(NumericValue) || name == nameof(DateTimeValue) || name == nameof(SubUnitSelected))
            {
                // Runs the whole ParameterCalculations list again, not only the calculations that
                // read the changed property, and the outputs it writes may run Calculate on their
                // own readings in turn.
                Calculate();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public string ParameterId
        {

            get { return mParameterId; }
            set
            {
                // Equality guard shared by every setter in this class: assigning the value already
                // held raises no event and, for NumericValue, DateTimeValue and SubUnitSelected,
                // runs no Calculate, which also ends a cascade when an output already holds the
                // computed result.
                if (mParameterId != value)
                {
                    mParameterId = value;
                    OnPropertyChanged(nameof(ParameterId));
                }
            }
        }

        /// <summary>
        /// Switched by ToggleEnable calculations in Calculate, one output reading per returned
        /// flag, matched by position.
        /// </summary>
        [JsonIgnore]
        public bool IsEnabled
        {
            get { return mIsEnabled; }
            set
            {
                if (mIsEnabled != value)
                {
                    mIsEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        /// <summary>
        /// Receives the text that Validation calculations produce by passing each returned string
        /// to ResourceHelper.GetResourceKeyValue.
        /// </summary>
        [JsonIgnore]
        public string Error
        {
            get { return mError; }
            set
            {
                if (mError != value)
                {
                    mError = value;
                    OnPropertyChanged(nameof(Error));
                }
            }
        }

        /// <summary>
        /// Set by the catch in Calculate to the exception that ended the run; it keeps that value
        /// until assigned again.
        /// </summary>
        [JsonIgnore]
        public Exception Exception
        {
            get { return mException; }
            set
            {
                if (mException != value)
                {
                    mException = value;
                    OnPropertyChanged(nameof(Exception));
                }
            }
        }

        /// <summary>
        /// Raw number of the reading. A change also notifies DisplayValue, DisplayValueWithoutUnit,
        /// NumericDisplayValue and UnitSymbol, since all of them read it; UnitSymbol depends on it
        /// because it returns empty while no number is set.
        /// </summary>
        public double? NumericValue
        {
            get
            {
                return mNumericValue;
            }

            set
            {
                if (mNumericValue != value)
                {
                    mNumericValue = value;
                    OnPropertyChanged(nameof(NumericValue));
                    OnPropertyChanged(nameof(NumericDisplayValue));
                    OnPropertyChanged(nameof(DisplayValue));
                    OnPropertyChanged(nameof(DisplayValueWithoutUnit));
                    OnPropertyChanged(nameof(UnitSymbol));
                }
            }
        }

        /// <summary>
        /// Takes precedence over the date and the number in the formatted views. Changing it
        /// notifies but does not run Calculate, although Calculate passes it to calculations as an
        /// input when the reading's date and number are both null.
        /// </summary>
        public string StringValue
        {
            get { return mStringValue; }
            set
            {
                if (mStringValue != value)
                {
                    mStringValue = value;
                    OnPropertyChanged(nameof(StringValue));
                }
            }
        }

        /// <summary>
        /// Second in display precedence after StringValue. It is also chosen first when Calculate
        /// marshals inputs, so a reading holding both a date and a number feeds its date to
        /// calculations.
        /// </summary>
        public DateTime? DateTimeValue
        {
            get { return mDateTimeValue; }
            set
            {
                if (mDateTimeValue != value)
                {
                    mDateTimeValue = value;
                    OnPropertyChanged(nameof(DateTimeValue));
                }
            }
        }

        /// <summary>
        /// Name of the dimension the number is measured in; when it is empty the views round the
        /// raw number instead of converting it. A change reloads the current sub-unit's symbol
        /// under the new dimension and ConversionSource, but unlike the SubUnitSelected setter it
        /// does not notify the display properties.
        /// </summary>
        public string DimensionalUnit
        {
            get { return mDimensionalUnit; }
            set
            {
                if (mDimensionalUnit != value)
                {
                    mDimensionalUnit = value;
                    if(SubUnitSelected!=null) {
                        // Without a sub-unit, as during construction, nothing is loaded here and
                        // the SubUnitSelected setter loads the symbol later.
                        DimensionalUnitConverter.LoadUnitsSymbol(mDimensionalUnit, ConversionSource, new List<DimensionalSubUnit>() { SubUnitSelected });
                    }
                    OnPropertyChanged(nameof(DimensionalUnit));
                }
            }
        }

        /// <summary>
        /// Sub-unit chosen for display: its UnitName is the conversion target in
        /// GetValueInSelectedUnit and its Symbol is appended by the views. While DimensionalUnit is
        /// set the formatting code reads its members without a null check, so it must not be null
        /// in that state.
        /// </summary>
        public DimensionalSubUnit SubUnitSelected
        {
            get
            {
                return mSubUnitSelected;
            }
            set
            {
                if (mSubUnitSelected != value)
                {
                    // Symbol loading runs on the incoming sub-unit before it is stored, so it has
                    // finished before listeners react to the notifications below; with no
                    // DimensionalUnit nothing is loaded.
                    if (!string.IsNullOrEmpty(DimensionalUnit))
                    {
                        DimensionalUnitConverter.LoadUnitsSymbol(DimensionalUnit, ConversionSource, new List<DimensionalSubUnit>() { value });
                    }

                    mSubUnitSelected = value;
                    OnPropertyChanged(nameof(SubUnitSelected));
                    OnPropertyChanged(nameof(DisplayValue));
                    OnPropertyChanged(nameof(DisplayValueWithoutUnit));
                    OnPropertyChanged(nameof(UnitSymbol));
                }
            }
        }
        /// <summary>
        /// Names the conversion backend passed to DimensionalUnitConverter and compared in
        /// GetConversionUnitAndEnumType with the descriptions of ConversionSource.Ecotune and
        /// ConversionSource.Sidepak; PrepareReading copies it from the usage key.
        /// </summary>
        public string ConversionSource
        {
            get { return mConversionSource; }
            set
            {
                if (mConversionSource != value)
                {
                    mConversionSource = value;
                    OnPropertyChanged(nameof(ConversionSource));
                }
            }
        }

        /// <summary>
        /// Currency whose Symbol prefixes formatted values and whose CurrencyCode is used by
        /// UnitSymbol and the report views. PrepareReading leaves it null for parameters without
        /// HasCurrency, and a change does not notify the derived views.
        /// </summary>
        public CurrencyEntity Currency
        {
            get
            {
                return mCurrency;
            }
            set
            {
                if (mCurrency != value)
                {
                    mCurrency = value;
                    OnPropertyChanged(nameof(Currency));
                }
            }
        }

        /// <summary>
        /// Not serialized, so a deserialized reading uses the field default until a calculation
        /// with an AssemblyPath replaces it.
        /// </summary>
        [JsonIgnore]
        public string AssemblyName
        {
            get
            {
                return mAssemblyName;
            }
            set
            {
                if (mAssemblyName != value)
                {
                    mAssemblyName = value;
                    OnPropertyChanged(nameof(AssemblyName));

                }
            }
        }

        /// <summary>
        /// Class to load from AssemblyName; PrepareReading builds it from the calculator type id
        /// and Calculate may replace it with a calculation's own AssemblyClass.
        /// </summary>
        [JsonIgnore]
        public string AssemblyClass
        {
            get
            {
                return mAssemblyClass;
            }
            set
            {
                if (mAssemblyClass != value)
                {
                    mAssemblyClass = value;
                    OnPropertyChanged(nameof(AssemblyClass));
                }
            }
        }

        /// <summary>
        /// Text shown for the reading: StringValue if non-empty, else the date in the current
        /// culture's default format, else the formatted number, else empty. A currency symbol, when
        /// present, goes in front of the number.
        /// </summary>
        [JsonIgnore]
        public string DisplayValue
        {
            get
            {

                if (!string.IsNullOrEmpty(StringValue))
                {
                    return StringValue;
                }

                if (DateTimeValue != null)
                {
                    return DateTimeValue.Value.ToString();
                }
                if (NumericValue != null)
                {
                    string currencySymbol = Currency?.Symbol;
					if (string.IsNullOrEmpty(DimensionalUnit))
					{
						// SubUnitSelected may be null on this unit-less branch, so it is checked
						// first; its SignificantDigits count is used only when positive, with 6 as
						// the fallback.
						var significantDigits = SubUnitSelected != null && SubUnitSelected.SignificantDigits > 0 ? SubUnitSelected.SignificantDigits : 6;
						// The "N" format adds group separators and the culture's default decimal
						// count before TrimDouble; in a culture using two decimals, 1234.5678
						// rounds at 6 significant digits to 1234.57 and formats as 1,234.57.
						var displayValueNumericValue = StringExt.TrimDouble(SignificantDigit.RoundToSignificantDigit(NumericValue.Value, significantDigits).ToString("N", ResourceLoader.CurrentCultureInfo));
						return string.IsNullOrEmpty(currencySymbol) ? displayValueNumericValue : (currencySymbol + displayValueNumericValue);
					}
					else
					{
						// Conversion and rounding happen in GetValueInSelectedUnit; a null result
						// there prints as 0 through GetValueOrDefault.
						var displayValueNumericValue = StringExt.TrimDouble(GetValueInSelectedUnit().GetValueOrDefault().ToString("N", ResourceLoader.CurrentCultureInfo));
						var displayValueSubUnit = SubUnitSelected.Symbol;
						// Pieces are joined with no spaces: currency symbol "$", number text
						// "12.5" and sub-unit symbol "kg" give "$12.5kg"; without a currency
						// symbol only the number and sub-unit symbol are joined.
						return string.IsNullOrEmpty(currencySymbol) ? (displayValueNumericValue + displayValueSubUnit) : (currencySymbol + displayValueNumericValue + displayValueSubUnit);
					}
                }
                return string.Empty;
            }
        }

		/// <summary>
		/// Same precedence as DisplayValue but never appends a sub-unit symbol, and the unit-less
		/// branch always rounds to 6 significant digits, ignoring
		/// SubUnitSelected.SignificantDigits.
		/// </summary>
		[JsonIgnore]
		public string DisplayValueWithoutUnit
		{
			get
			{				
				if (!string.IsNullOrEmpty(StringValue))
				{
					return StringValue;
				}

				if (DateTimeValue != null)
				{
					return DateTimeValue.Value.ToString();
				}

				if (NumericValue != null)
				{
					var currencySymbol = Currency?.Symbol;

					if (string.IsNullOrEmpty(DimensionalUnit))
					{
						var displayValueNumericValue = StringExt.TrimDouble(SignificantDigit.RoundToSignificantDigit(NumericValue.Value, 6).ToString("N", ResourceLoader.CurrentCultureInfo));
						// Concatenating a null currency symbol adds nothing, so no null check is
						// needed before joining.
						return currencySymbol + displayValueNumericValue;
					}
					else
					{
						var displayValueNumericValue = StringExt.TrimDouble(GetValueInSelectedUnit().GetValueOrDefault().ToString("N", ResourceLoader.CurrentCultureInfo));
						return currencySymbol + displayValueNumericValue;
					}
				}
				return string.Empty;
			}
		}

        /// <summary>
        /// Report variant of DisplayValueWithoutUnit: the number is formatted the same way, but
        /// currencies listed in UnsupportedCurrencySymbols.UnsupportedCurrencyCodes are shown by
        /// code instead of symbol.
        /// </summary>
        [JsonIgnore]
        public string ReportValueWithoutUnit
        {
            get
            {
                if (!string.IsNullOrEmpty(StringValue))
                {
                    return StringValue;
                }

                if (DateTimeValue != null)
                {
                    return DateTimeValue.Value.ToString();
                }

                if (NumericValue != null)
                {
                    var currencySymbol = Currency?.Symbol;
                    // The code replaces the symbol with no separator, so a listed code "ABC"
                    // before number text "10" gives "ABC10"; ReportDisplayValue adds a space
                    // instead.
                    if (Currency != null && UnsupportedCurrencySymbols.UnsupportedCurrencyCodes.Contains(Currency.CurrencyCode))
                    {
                        currencySymbol = Currency.CurrencyCode;
                    }
                    if (string.IsNullOrEmpty(DimensionalUnit))
                    {
                        var displayValueNumericValue = StringExt.TrimDouble(SignificantDigit.RoundToSignificantDigit(NumericValue.Value, 6).ToString("N", ResourceLoader.CurrentCultureInfo));
                        return currencySymbol + displayValueNumericValue;
                    }
                    else
                    {
                        var displayValueNumericValue = StringExt.TrimDouble(GetValueInSelectedUnit().GetValueOrDefault().ToString("N", ResourceLoader.CurrentCultureInfo));
                        return currencySymbol + displayValueNumericValue;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Unit label for the number: empty while NumericValue is null; with a currency, the
        /// currency code followed by the sub-unit symbol with any occurrence of the currency symbol
        /// removed; otherwise just the sub-unit symbol. SubUnitSelected must be non-null whenever a
        /// currency is set.
        /// </summary>
        [JsonIgnore]
        public string UnitSymbol
        {
            get
            {
                if (!NumericValue.HasValue)
                {
                    return "";
                }

                if (Currency != null)
                {
                    // Example: symbol "$", code "USD" and sub-unit symbol "$/kWh" give "/kWh" here
                    // and "USD/kWh" as the result; a sub-unit symbol without "$" is kept whole.
                    var symbol = (Currency.Symbol != null && SubUnitSelected.Symbol != null && SubUnitSelected.Symbol.Contains(Currency.Symbol))
                        ? SubUnitSelected.Symbol.Replace(Currency.Symbol, string.Empty) : SubUnitSelected.Symbol;

                    // A null sub-unit symbol leaves just the currency code.
                    symbol = symbol == null ? "" : symbol;
                    return Currency.CurrencyCode + symbol;
                }

                return SubUnitSelected?.Symbol ?? "";
            }
        }

        /// <summary>
        /// Numeric value in the selected unit, without currency symbol.
        /// </summary>
        [JsonIgnore]
        public double? NumericDisplayValue
        {
            get
            {
                // Unlike GetValueInSelectedUnit, the unit-less branch returns the number
                // unrounded; only the dimensional branch converts and rounds.
                return NumericValue == null ? null : (string.IsNullOrEmpty(DimensionalUnit) ? NumericValue : GetValueInSelectedUnit());
            }
        }

        /// <summary>
        /// Report text with spacing: StringValue, date or number as in DisplayValue, always 6
        /// significant digits when there is no unit, a space between the number and the sub-unit
        /// symbol, and listed currencies shown as code plus space.
        /// </summary>
        [JsonIgnore]
        public string ReportDisplayValue
        {
            get
            {

                if (!string.IsNullOrEmpty(StringValue))
                {
                    return StringValue;
                }

                if (DateTimeValue != null)
                {
                    return DateTimeValue.Value.ToString();
                }
                if (NumericValue != null)
                {
                    string currencySymbol = Currency?.Symbol;
                    // The trailing space separates the code from the number, as in "ABC 10"; the
                    // symbol removal below then searches the sub-unit symbol for the code and
                    // space rather than the currency symbol.
                    if (Currency != null && UnsupportedCurrencySymbols.UnsupportedCurrencyCodes.Contains(Currency.CurrencyCode))
                    {
                        currencySymbol = Currency.CurrencyCode + " ";
                    }
                    if (string.IsNullOrEmpty(DimensionalUnit))
                    {
                        var displayValueNumericValue = StringExt.TrimDouble(SignificantDigit.RoundToSignificantDigit(NumericValue.Value, 6).ToString("N", ResourceLoader.CurrentCultureInfo));
                        return string.IsNullOrEmpty(currencySymbol) ? displayValueNumericValue : (currencySymbol + displayValueNumericValue);
                    }
                    else
                    {
                        var displayValueNumericValue = StringExt.TrimDouble(GetValueInSelectedUnit().GetValueOrDefault().ToString("N", ResourceLoader.CurrentCultureInfo));
                        // Strips the currency symbol from the sub-unit symbol so it is not printed
                        // twice: "$" with sub-unit "$/kWh" and number text "0.12" gives "$0.12
                        // /kWh".
                        var displayValueSubUnit = currencySymbol != null && SubUnitSelected.Symbol.Contains(currencySymbol) ? SubUnitSelected.Symbol.Replace(currencySymbol, string.Empty) : SubUnitSelected.Symbol;
                        return string.IsNullOrEmpty(currencySymbol) ? (displayValueNumericValue + " " + displayValueSubUnit) : (currencySymbol + displayValueNumericValue + " " + displayValueSubUnit);
                    }
                }
                return string.Empty;
            }
        }

        public string LinkedValue
        {
            get { return mLinkedValue; }
            set
            {
                if (mLinkedValue != value)
                {
                    mLinkedValue = value;
                    OnPropertyChanged(nameof(LinkedValue));
                }
            }
        }

        public bool IsValid
        {
            get { return mIsValid; }
            set
            {
                if (mIsValid != value)
                {
                    mIsValid = value;
                    OnPropertyChanged(nameof(IsValid));
                }
            }
        }

        /// <summary>
        /// Copied to output readings by Link calculations together with the sub-unit, dimension and
        /// number.
        /// </summary>
        public string Unit
        {
            get { return mUnit; }
            set
            {
                if (mUnit != value)
                {
                    mUnit = value;
                    OnPropertyChanged(nameof(Unit));
                }
            }
        }

        /// <summary>
        /// Stored as given; PrepareReading looks up the usage key from the TcoParameter's own
        /// UsageKey, not from this property.
        /// </summary>
        public string UsageKey
        {
            get { return mUsageKey; }
            set
            {
                if (mUsageKey != value)
                {
                    mUsageKey = value;
                    OnPropertyChanged(nameof(UsageKey));
                }
            }
        }

        #region Functions
        /// <summary>
        /// Update the tco calculations and tco parameter readings data using by passing the required data.
        /// </summary>
        /// <param name="calculation"></param>
        /// <param name="parameterReadingMap"></param>

        public void UpdateCalculationsAndReadings(TcoCalculation calculation, Dictionary<string, TcoParameterReading> parameterReadingMap)
        {
            // Calculations accumulate, so adding the same calculation twice makes Calculate run it
            // twice. Both collections must be non-null, which the parameterless and first
            // constructors ensure.
            ParameterCalculations.Add(calculation);
            // Merges the maps with the passed entries winning: current {A: r1, B: r2} and passed
            // {B: r3, C: r4} give {B: r3, C: r4, A: r1}. ToDictionary builds a new dictionary, so
            // later edits to the passed one are not seen here, and no key can repeat because
            // current keys already in the passed map are filtered out.
            ParameterToReadingMap = parameterReadingMap.Concat(ParameterToReadingMap.Where(kvp => !parameterReadingMap.ContainsKey(kvp.Key))).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Prepare the reading
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="calculatorTypeId"></param>
        /// <param name="currency"></param>
        public void PrepareReading(TcoParameter parameter, string calculatorTypeId, CurrencyEntity currency, UnitsOfMeasureType unitOfMeasure)
        {
            ParameterId = parameter.Id;
            // Only usage keys from the "Tco" group are searched. An unknown UsageKey gives null,
            // which sets DimensionalUnit to null below and leaves SubUnitSelected and
            // ConversionSource as they were.
            var usageKey = DimensionUsageKeyHelper.GetDimensionalUsageKeys("Tco").FirstOrDefault(x => x.DimensionalUsageKey == parameter.UsageKey);
            // The unit is replaced whenever it is empty or differs from the key's UnitType, so a
            // stored unit never survives a change of usage key; the setter reloads the current
            // sub-unit's symbol under the new unit.
            if (string.IsNullOrEmpty(DimensionalUnit) || usageKey?.UnitType != DimensionalUnit)
            {
                DimensionalUnit = usageKey?.UnitType;
            }
            if (usageKey != null)
            {
                // A previously chosen sub-unit is kept when the usage key offers one with the same
                // UnitName, so a user's choice survives preparing the reading again; otherwise
                // GetDefaultSubUnit picks by unit system.
                SubUnitSelected = usageKey.SubUnits.Any(s => s.UnitName == SubUnitSelected?.UnitName) ? SubUnitSelected : GetDefaultSubUnit(unitOfMeasure, usageKey);

                ConversionSource = usageKey.ConversionSource;
            }
            // The class name has the form "<AssemblyName>.Tco.<calculatorTypeId>". Example:
            // calculatorTypeId "X" with the default assembly gives
            // "Bratero.EnvisionPlatform.Library.Calculation.Tco.X".
            AssemblyClass = AssemblyName + ".Tco." + calculatorTypeId;
            // Currency is cleared for parameters without HasCurrency, which removes currency
            // symbols and codes from the formatted views.
            Currency = parameter.HasCurrency ? currency : null;
        }

        private DimensionalSubUnit GetDefaultSubUnit(UnitsOfMeasureType unitOfMeasure, Bratero.CorePlatform.Library.Model.AssetTree.DimensionalUsageKeys key)
        {
            // USStandard picks the US default sub-unit, and every other system picks the metric
            // one. The result is null when the default name is not among the key's sub-units.
            if(unitOfMeasure.Equals(UnitsOfMeasureType.USStandard))
            {
              return key.SubUnits.FirstOrDefault(i => i.UnitName == key.DefaultSubUnitUS);
            }
            return key.SubUnits.FirstOrDefault(i => i.UnitName == key.DefaultSubUnitMetric);
        }

        public void SetDefaultValue(TcoParameter parameter)
        {
            // Relies on enum order: only data types ordered at or before Numeric (dimensional ones too) take the
            // numeric default. Other types leave the value untouched.
            if (parameter.DataType <= InputDataType.Numeric)
            {
                // Assigning through the property runs Calculate, so a default propagates to
                // outputs when calculations are already attached.
                NumericValue = parameter.DefaultValue;
            }
        }

		/// <summary>
		/// perform calculations on passed parameter readings
		/// </summary>
        public void Calculate()
        {
            // One try covers the whole loop: the first exception is stored in Exception and ends
            // the run, so later calculations in the list are not applied for this change.
            try
            {
                if (ParameterCalculations != null)
                {
                    foreach (var calculation in ParameterCalculations)
                    {
                        // Outputs are resolved once per calculation, in OutputParameters order
                        // with unmapped ids removed, and the cases below write results into this
                        // list by position.
                        var outputParameters = calculation.OutputParameters.Where(o => ParameterToReadingMap.ContainsKey(o)).Select(k => ParameterToReadingMap[k]).ToList();
                        // Link copies this reading's unit data and number into each output.
                        // SubUnitSelected goes before DimensionalUnit so the DimensionalUnit
                        // setter reloads symbols on the new sub-unit, and NumericValue goes last
                        // so the output's own Calculate sees the complete unit data with the new
                        // number.
                        if (calculation.CalculationType == TcoCalculationType.Link)
                        {
                            foreach (var outputParameter in outputParameters)
                            {
                                outputParameter.Unit = Unit;
                                outputParameter.SubUnitSelected = SubUnitSelected;
                                outputParameter.DimensionalUnit = DimensionalUnit;
                                outputParameter.NumericValue = NumericValue;
                            }
                            continue;
                        }

                        // The list is rebuilt on each pass of the loop; names in it route to
                        // BoilerCalculate instead of the generic reflection path below.
                        List<string> boilerCalculationlist = new List<string>{
                            "SolveWithcondensateReturnPercent",
                            "EnergySavingsByHeatRecoveryWithcondensateReturnPercent",
                            "SolveWithcondensateReturnMassFlow",
                            "EnergySavingsByHeatRecoveryWithcondensateReturnMassFlow"
                         };

                        // BoilerCalculate resolves its own inputs and outputs, handles caching and
                        // calls reflection itself, so nothing below runs for these names.
                        if (boilerCalculationlist.Contains(calculation.FunctionaName))
                        {
                            BoilerCalculate(calculation);
                            continue;
                        }

                        MethodInfo methodInfo = null;
                        if (!string.IsNullOrEmpty(calculation.FunctionaName))
                        {
                            // A non-empty AssemblyClass or AssemblyPath on the calculation
                            // overwrites this reading's properties rather than locals, so it also
                            // applies to later calculations and to
                            // PerformCalculationViaReflection.
                            AssemblyClass = string.IsNullOrEmpty(calculation.AssemblyClass) ? AssemblyClass : calculation.AssemblyClass;
                            AssemblyName = string.IsNullOrEmpty(calculation.AssemblyPath) ? AssemblyName : calculation.AssemblyPath;

                            // Reflection runs for every calculation with a FunctionaName, even
                            // Total or Difference, which never use the method. An unknown class
                            // name makes GetType return null and the next call throw, ending the
                            // run through the catch.
                            var type = Assembly
                            .Load(new AssemblyName(AssemblyName ?? ""))
                                .GetType(AssemblyClass ?? "");
                            // Matched by lower-cased name; among same-named methods the first one
                            // returned wins, and no match leaves methodInfo null.
                            methodInfo = type.GetRuntimeMethods().FirstOrDefault(m => m.Name.ToLower().Equals(calculation.FunctionaName.ToLower()));
                        }

                        // Each input becomes its reading's date if set, else its boxed number,
                        // else its string; a null double? boxes to null, so the string is used.
                        // Example: inputs [A, X, B] with X not in the map yield [value of A, value
                        // of B], so the positional cases below read B at index 1.
                        var inputParametersValue = calculation.InputParameters.Where(i => ParameterToReadingMap.ContainsKey(i)).Select(k => ParameterToReadingMap[k]).Select(d => d.DateTimeValue ?? (object)d.NumericValue ?? d.StringValue).ToArray();
                        switch (calculation.CalculationType)
                        {
							case TcoCalculationType.Numeric:
                                // For a static method the target argument is ignored; the method
                                // must return a List<double?>, otherwise the cast throws into the
                                // catch.
                                var calculationsResult = (List<double?>)methodInfo?.Invoke(this, inputParametersValue);
                                // The continue applies to the foreach, so a missing method or a
                                // null result moves straight to the next calculation.
                                if (calculationsResult == null) continue;
                                for (int i = 0; i < calculationsResult.Count; i++)
                                {
                                    // Result i goes to output i; more results than outputs throws
                                    // out of range into the catch, while fewer results leave the
                                    // extra outputs unchanged.
                                    outputParameters[i].NumericValue = calculationsResult[i];
                                }
                                break;
                            case TcoCalculationType.ToggleEnable:
                                var boolCalculationsResult = (List<bool?>)methodInfo?.Invoke(this, inputParametersValue);
                                if (boolCalculationsResult == null) continue;
                                for (int i = 0; i < boolCalculationsResult.Count; i++)
                                {
                                    // A null flag throws on the bool cast, ending the run through
                                    // the catch.
                                    outputParameters[i].IsEnabled = (bool)boolCalculationsResult[i];
                                }
                                break;                            
                            case TcoCalculationType.Validation:
                                var stringCalculationsResult = (List<string>)methodInfo?.Invoke(this, inputParametersValue);
                                if (stringCalculationsResult == null) continue;
                                for (int i = 0; i < stringCalculationsResult.Count; i++)
                                {
                                    // Each returned string is passed to
                                    // ResourceHelper.GetResourceKeyValue and the result is stored
                                    // as the Error of the output at the same position.
                                    outputParameters[i].Error = ResourceHelper.GetResourceKeyValue(stringCalculationsResult[i]);
                                }
                                break;
                            case TcoCalculationType.Total:
                                // Total sums the non-null inputs into the first output. Clearing
                                // it to null first means all-null inputs leave null rather than 0,
                                // and the first non-null input is added to 0 through
                                // GetValueOrDefault. Example: [2.0, null, 3.5] gives 2.0 and then
                                // 5.5, and each intermediate assignment runs the output's
                                // Calculate.
                                outputParameters[0].NumericValue = null;
                                for (int i = 0; i < inputParametersValue.Count(); i++)
                                {
                                    if (inputParametersValue[i] != null)
                                    {
                                        // The cast expects a boxed double; a date or string input
                                        // throws InvalidCastException into the catch.
                                        outputParameters[0].NumericValue = outputParameters[0].NumericValue.GetValueOrDefault() + (double?)inputParametersValue[i];
                                    }
                                }
                                break;

                            case TcoCalculationType.Difference:
                                outputParameters[0].NumericValue = null;
                                // Null only when both inputs are null; otherwise a missing side
                                // counts as 0, so [5, null] gives 5 and [null, 2] gives -2. Fewer
                                // than two inputs throws on the index.
                                if (inputParametersValue[0] != null || inputParametersValue[1] != null)
                                {
                                    outputParameters[0].NumericValue = ((double?)inputParametersValue[0]).GetValueOrDefault() - ((double?)inputParametersValue[1]).GetValueOrDefault();
                                }
                                break;
                            case TcoCalculationType.Division:
                                outputParameters[0].NumericValue = null;
                                // Both operands are required, else the output stays null. Division
                                // follows IEEE double rules, so [6, 0] gives positive infinity and
                                // [0, 0] gives NaN instead of throwing.
                                if (inputParametersValue[0] != null && inputParametersValue[1] != null)
                                {
                                    outputParameters[0].NumericValue = (double?)inputParametersValue[0] / (double?)inputParametersValue[1];
                                }
                                break;

                            case TcoCalculationType.Multiplication:
                                outputParameters[0].NumericValue = null;
                                // Null unless both inputs are set; [3, 4] gives 12.
                                if (inputParametersValue[0] != null && inputParametersValue[1] != null)
                                {
                                    outputParameters[0].NumericValue = (double?)inputParametersValue[0] * (double?)inputParametersValue[1];
                                }
                                break;

                            case TcoCalculationType.Units:
                                // Units wraps inputs in unit objects matching the method's
                                // parameter types, calls the method, and turns the returned unit
                                // object back into a number. Without a method this case does
                                // nothing, so the output keeps its previous value.
                                if (methodInfo != null)
                                {
                                    var paramPos = 0;
                                    foreach (var parameter in methodInfo.GetParameters())
                                    {
                                        // Null inputs are passed through unwrapped; paramPos still
                                        // advances so positions stay aligned with the method's
                                        // parameters. An inputs array shorter than the parameter
                                        // list throws on the index.
                                        if (inputParametersValue[paramPos] != null)
                                        {
                                            Assembly assembly = null;
                                            Type unitType = null;
                                            Type enumType = null;
                                            // The array element is passed by ref, so
                                            // GetConversionUnitAndEnumType replaces the raw double
                                            // in place with a unit instance; the assembly and type
                                            // results are not used afterwards.
                                            GetConversionUnitAndEnumType(parameter.ParameterType.Name, ConversionSource, ref assembly, ref unitType, ref enumType, ref inputParametersValue[paramPos]);

                                        }
                                        paramPos++;
                                    }
                                    // NaN inputs were turned into null above, so they reach the
                                    // method as null arguments just like missing values.
                                    dynamic outputParamValue = methodInfo?.Invoke(this, inputParametersValue);
                                    outputParameters[0].NumericValue = null;
                                    if (outputParamValue != null)
                                    {
                                        Assembly assembly = null;
                                        Type unitType = null;
                                        Type enumType = null;

                                        // The return type's name selects the unit class; when a
                                        // conversion source is recognized, the returned object is
                                        // rebuilt from its [0] indexer value with the enum's
                                        // zero-valued sub-unit, and that [0] value then becomes
                                        // the output number.
                                        GetConversionUnitAndEnumType(methodInfo.ReturnParameter.ParameterType.Name, ConversionSource, ref assembly, ref unitType, ref enumType, ref outputParamValue);
                                        if (enumType != null)
                                        {
                                            outputParameters[0].NumericValue = outputParamValue[0];
                                        }
                                        else
                                        {
                                            // Reached when no conversion source matched, so the
                                            // method's return is stored directly, with a NaN
                                            // return already turned into null above.
                                            outputParameters[0].NumericValue = outputParamValue;
                                        }
                                    }

                                }
                                break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Failures are recorded rather than rethrown, so setters that trigger Calculate do
                // not throw from it; outputs already written earlier in this run keep their new
                // values.
                Exception = e;
            }
        }

        /// <summary>
        /// Get Selected Unit Value 
        /// </summary>
        /// <returns></returns>
        private double? GetValueInSelectedUnit()
        {
            // Converts the raw number into SubUnitSelected and rounds it. With a DimensionalUnit
            // it converts from an empty source sub-unit and rounds to the sub-unit's
            // SignificantDigits, or 6 when that is zero or less; without one it only rounds to 6.
            // A null number returns null.
            if (NumericValue != null)
            {
                if (!string.IsNullOrEmpty(DimensionalUnit))
                {
                    var significantDigits = SubUnitSelected.SignificantDigits > 0 ? SubUnitSelected.SignificantDigits : 6;
                    // A null conversion result is passed on to RoundToSignificantDigit through the
                    // ?. operator; SubUnitSelected is read without a check here, so it must be set
                    // whenever DimensionalUnit is.
                    return SignificantDigit.RoundToSignificantDigit(DimensionalUnitConverter.Convert(NumericValue.GetValueOrDefault(), DimensionalUnit, "", SubUnitSelected.UnitName, ConversionSource)?.ConvertedValue, significantDigits);
                }
                return SignificantDigit.RoundToSignificantDigit(NumericValue, 6);
            }
            return NumericValue;
        }

        /// <summary>
        /// Method to call the unit cnverter function
        /// </summary>
        /// <param name="designUnit"></param>
        /// <param name="conversionSource"></param>
        /// <param name="assembly"></param>
        /// <param name="unitType"></param>
        /// <param name="enumType"></param>
        /// <param name="parametersValue"></param>
        /// <param name="loadSymbols"></param>

        private void GetConversionUnitAndEnumType(string designUnit, string conversionSource, ref Assembly assembly, ref Type unitType, ref Type enumType, ref dynamic parametersValue, bool loadSymbols = true)
        {
            // Resolves a unit class and sub-unit enum by name for the two recognized conversion
            // sources and, when found, wraps parametersValue in an instance of that class in
            // place. Source names are compared case-insensitively with the enum descriptions; any
            // other source leaves the types null and the value unwrapped, except that NaN becomes
            // null.
            if (conversionSource != null && conversionSource.Equals(Bratero.CorePlatform.Library.Base.UnitConversion.ConversionSource.Ecotune.GetDescription(), StringComparison.InvariantCultureIgnoreCase))
            {
                assembly = Assembly.Load(new AssemblyName("Bratero.Modeling"));

                unitType = assembly.GetType("Bratero.Modeling.Species." + designUnit);

                if (loadSymbols)
                {
                    // With loadSymbols true, the default and the value used by both calls in this
                    // file, all Ecotune units share the SpeciesSubunit enum instead of a per-unit
                    // nested Subunit type.
                    enumType = typeof(units.SpeciesSubunit);
                }
                else
                {
                    enumType = assembly.GetType("Bratero.Modeling.Species." + designUnit + "+" + "Subunit");

                }
            }
            else if (conversionSource != null && conversionSource.Equals(Bratero.CorePlatform.Library.Base.UnitConversion.ConversionSource.Sidepak.GetDescription(), StringComparison.InvariantCultureIgnoreCase))
            {
                assembly = Assembly.Load(new AssemblyName("Velrirel.Core"));
                unitType = assembly.GetType("Velrirel.Numerics.SI." + designUnit);
                // Sidepak types come from Velrirel.Core, with the sub-unit enum nested inside the
                // unit class and found through the "+" nested-type separator.
                enumType = assembly.GetType("Velrirel.Numerics.SI." + designUnit + "+" + "Subunit");
            }

            // A plain double is wrapped directly. Activator.CreateInstance on an enum type returns
            // its zero value, so the value 3.2 becomes an instance of the unit class built from
            // 3.2 and that zero-valued sub-unit.
            if (enumType != null && parametersValue.GetType().ToString() == "System.Double" && !double.IsNaN(parametersValue))
            {
                var result = Activator.CreateInstance(enumType);
                parametersValue = Activator.CreateInstance(unitType, parametersValue, result);
            }
            else if (enumType != null && parametersValue.GetType().ToString() != "System.Double" && !double.IsNaN(parametersValue[0]))
            {
                // A non-double value, such as a unit object returned from a calculation, is read
                // through its [0] indexer and rebuilt the same way, provided that value is not
                // NaN.
                var result = Activator.CreateInstance(enumType);
                parametersValue = Activator.CreateInstance(unitType, parametersValue[0], result);
            }
            else if (double.IsNaN(parametersValue))
            {
                // A NaN double becomes null whether or not a unit type was found, so it reaches
                // the calculation as a missing value.
                parametersValue = null;
            }
        }
        /// <summary>
        /// Method to use the reflection for calculation
        /// </summary>
        /// <param name="calculation"></param>
        /// <returns></returns>
        private List<double?> PerformCalculationViaReflection(TcoCalculation calculation)
        {
            // Same lookup and input marshalling as the reflection path in Calculate, used by
            // BoilerCalculate. It likewise overwrites AssemblyClass and AssemblyName on this
            // reading when the calculation provides them, and returns null when no method matches.
            AssemblyClass = string.IsNullOrEmpty(calculation.AssemblyClass) ? AssemblyClass : calculation.AssemblyClass;
            AssemblyName = string.IsNullOrEmpty(calculation.AssemblyPath) ? AssemblyName : calculation.AssemblyPath;

            var type = Assembly
                        .Load(new AssemblyName(AssemblyName ?? ""))
                        .GetType(AssemblyClass ?? "");

            var methodInfo = type.GetRuntimeMethods().FirstOrDefault(m => m.Name.ToLower().Equals(calculation.FunctionaName.ToLower()));
           
            var inputParametersValue = calculation.InputParameters.Where(i => ParameterToReadingMap.ContainsKey(i)).Select(k => ParameterToReadingMap[k]).Select(d => d.DateTimeValue ?? (object)d.NumericValue ?? d.StringValue).ToArray();

            // The boiler methods must return a List<double?>; any other return type throws into
            // Calculate's catch.
            return (List<double?>)methodInfo?.Invoke(this, inputParametersValue);
        }

        /// <summary>
        /// Set the calculation result set to the parameter reading.
        /// </summary>
        /// <param name="calculationsResult"></param>
        /// <param name="outputParameters"></param>
        private void SetCalculations(List<double?> calculationsResult, List<TcoParameterReading> outputParameters)
        {
            // A null list makes the loop bound null, so the loop does not run and the outputs keep
            // their values; results beyond the output count throw out of range.
            for (int i = 0; i < calculationsResult?.Count; i++)
            {
                outputParameters[i].NumericValue = calculationsResult[i];
            }
        }

        /// <summary>
        /// Perform the boiler calculation.
        /// </summary>
        /// <param name="calculation"></param>
        private void BoilerCalculate(TcoCalculation calculation)
        {
            // Computes one of the four boiler functions and applies the results by position to the
            // outputs. On Android it first reads CachingModel under a key built from
            // ProjectVersionId and the function name, reuses the cached Result when every tracked
            // input still matches the stored snapshot, and otherwise recomputes and stores a new
            // snapshot with a 25-minute span. Other devices always recompute and never touch the
            // cache.
            var outputParameterReadings = calculation.OutputParameters.Where(o => ParameterToReadingMap.ContainsKey(o)).Select(k => ParameterToReadingMap[k]).ToList();
            var inputParameterReadings = calculation.InputParameters.Where(i => ParameterToReadingMap.ContainsKey(i)).Select(k => ParameterToReadingMap[k]).ToList();
            // The device type is read from an input reading with ParameterId
            // DeviceOperatingSystemType; when that reading is not among the inputs or its text is
            // not "Android", caching is skipped.
            bool isAndroidDevice = inputParameterReadings.FirstOrDefault(x => x.ParameterId == "DeviceOperatingSystemType")?.StringValue == "Android" ? true : false;
            // These flags decide recomputation in each case: not Android, a cache miss, or a hit
            // with changed inputs all recompute, and only an Android hit with unchanged inputs
            // uses the cached result alone.
            var cachedInputsChanged = false;
            var isCalculateFromCache = true;

            switch (calculation.FunctionaName)
            {
                case "SolveWithcondensateReturnPercent":
                    // Which of BDHeatRecovery_Current or BDHearRecovery_Proposed appears among the
                    // inputs chooses the cache key suffix. With both present the proposed lookup
                    // overwrites the current one; with neither the entry stays null, counts as a
                    // miss, and the new snapshot is stored under no key.
                    bool isBoilerCurrentCalculation = inputParameterReadings.Any(x => x.ParameterId == "BDHeatRecovery_Current");
                    bool isBoilerProposeCalculation = inputParameterReadings.Any(x => x.ParameterId == "BDHearRecovery_Proposed");

                    if (isAndroidDevice)
                    {
                        TcoBoilerSolveWithcondensateReturnPercent solveWithcondensateReturnPercent = null;
                        if (isBoilerCurrentCalculation)
                        {
                            solveWithcondensateReturnPercent = CachingModel.Get<TcoBoilerSolveWithcondensateReturnPercent>(Convert.ToString(ProjectVersionId) + "-SolveWithcondensateReturnPercent-Current");
                        }
                        if (isBoilerProposeCalculation)
                        {
                            solveWithcondensateReturnPercent = CachingModel.Get<TcoBoilerSolveWithcondensateReturnPercent>(Convert.ToString(ProjectVersionId) + "-SolveWithcondensateReturnPercent-Proposed");
                        }
                        if (solveWithcondensateReturnPercent != null)
                        {
                            // True when any tracked input differs from the cached snapshot.
                            cachedInputsChanged = IsSolveWithcondensateReturnPercentCalculationRequired(inputParameterReadings, solveWithcondensateReturnPercent);

                            // check the cache and assign the result, if cache object found on each input parameters.
                            if (!cachedInputsChanged)
                            {
                                // Cached results go through SetCalculations, so the outputs'
                                // setters still fire and cascade as they do for a fresh result.
                                SetCalculations(solveWithcondensateReturnPercent.Result, outputParameterReadings);
                            }
                        }
                        else
                        {
                            isCalculateFromCache = false;                            
                        }
                    }

                    if (!isCalculateFromCache || cachedInputsChanged || !isAndroidDevice)
                    {
                        // perform the calculation via reflection.
                        var calculationResult = PerformCalculationViaReflection(calculation);

                        // prepare the result object and set on calculation data.       
                        if (isAndroidDevice)
                        {
                            // The snapshot records the inputs used for this result so a later call
                            // can compare them; a null reflection result is cached as well, and
                            // reapplying it later changes no output because SetCalculations skips
                            // a null list.
                            var cacheEntry = new TcoBoilerSolveWithcondensateReturnPercent();
                            PrepareSolveWithcondensateReturnPercentModel(cacheEntry, inputParameterReadings);
                            cacheEntry.Result = calculationResult;
                            //Adding Cache here, we need to cache it in android only
                            if (isBoilerCurrentCalculation)
                            {
                                // When both ids are present the same entry is stored under both
                                // keys.
                                CachingModel.Set(Convert.ToString(ProjectVersionId) + "-SolveWithcondensateReturnPercent-Current", cacheEntry, TimeSpan.FromMinutes(25));
                            }
                            if (isBoilerProposeCalculation)
                            {
                                CachingModel.Set(Convert.ToString(ProjectVersionId) + "-SolveWithcondensateReturnPercent-Proposed", cacheEntry, TimeSpan.FromMinutes(25));
                            }
                        }

                        // The fresh result is applied on every device, after any caching.
                        SetCalculations(calculationResult, outputParameterReadings);
                    }

                    break;

                case "EnergySavingsByHeatRecoveryWithcondensateReturnPercent":
                    if (isAndroidDevice)
                    {
                        TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnPercent totalEnergySavings = null;
                        // This function uses a single key per project version, without a current
                        // or proposed suffix.
                        totalEnergySavings = CachingModel.Get<TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnPercent>(Convert.ToString(ProjectVersionId) + "-EnergySavingsByHeatRecoveryWithcondensateReturnPercent");
                        if (totalEnergySavings != null)
                        {
                            cachedInputsChanged = IsEnergyPercentCalculationRequired(inputParameterReadings, totalEnergySavings);

                            // check the cache and assign the result, if cache object found on each input parameters.
                            if (!cachedInputsChanged)
                            {
                                SetCalculations(totalEnergySavings.Result, outputParameterReadings);
                            }
                        }
                        else
                        {
                            isCalculateFromCache = false;
                        }
                    }

                    if (!isCalculateFromCache || cachedInputsChanged || !isAndroidDevice)
                    {
                        // perform the calculation via reflection.
                        var calculationResult = PerformCalculationViaReflection(calculation);

                        // prepare the result object and set on calculation data.
                        if (isAndroidDevice)
                        {
                            var cacheEntry = new TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnPercent();
                            PrepareEnergyPercentModel(cacheEntry, inputParameterReadings);
                            cacheEntry.Result = calculationResult;
                            //Added Cache here, we need to cache it in android only
                            CachingModel.Set(Convert.ToString(ProjectVersionId) + "-EnergySavingsByHeatRecoveryWithcondensateReturnPercent", cacheEntry, TimeSpan.FromMinutes(25));
                        }

                        SetCalculations(calculationResult, outputParameterReadings);
                    }

                    break;

                case "SolveWithcondensateReturnMassFlow":
                    if (isAndroidDevice)
                    {
                        TcoBoilerSolveWithcondensateReturnMassFlow solveWithcondensateReturnMassFlow = null;
                        // Uses one key per project version; the snapshot compared here tracks
                        // ReturnCondensateflow_Current rather than the percent inputs.
                        solveWithcondensateReturnMassFlow = CachingModel.Get<TcoBoilerSolveWithcondensateReturnMassFlow>(Convert.ToString(ProjectVersionId) + "-SolveWithcondensateReturnMassFlow");
                        if (solveWithcondensateReturnMassFlow != null)
                        {
                            cachedInputsChanged = IsSolveWithcondensateReturnMassFlowCalculationRequired(inputParameterReadings, solveWithcondensateReturnMassFlow);

                            // check the cache and assign the result, if cache object found on each input parameters.
                            if (!cachedInputsChanged)
                            {
                                SetCalculations(solveWithcondensateReturnMassFlow.Result, outputParameterReadings);
                            }
                        }
                        else
                        {
                            isCalculateFromCache = false;
                        }
                    }

                    if (!isCalculateFromCache || cachedInputsChanged || !isAndroidDevice)
                    {
                        // perform the calculation via reflection.
                        var calculationResult = PerformCalculationViaReflection(calculation);

                        // prepare the result object and set on calculation data.
                        if (isAndroidDevice)
                        {
                            var cacheEntry = new TcoBoilerSolveWithcondensateReturnMassFlow();
                            PrepareSolveWithcondensateReturnMassFlow(cacheEntry, inputParameterReadings);
                            cacheEntry.Result = calculationResult;
                            //Added Cache here, we need to cache it in android only
                            CachingModel.Set(Convert.ToString(ProjectVersionId) + "-SolveWithcondensateReturnMassFlow", cacheEntry, TimeSpan.FromMinutes(25));
                        }

                        SetCalculations(calculationResult, outputParameterReadings);
                    }
                    break;

                case "EnergySavingsByHeatRecoveryWithcondensateReturnMassFlow":
                    if (isAndroidDevice)
                    {
                        TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnMassFlow totalMassFlowEnergySavings = null;
                        // Key and snapshot follow the percent energy-savings case, with
                        // ReturnCondensateflow_Proposed tracked instead of
                        // CondensateReturn_Current.
                        totalMassFlowEnergySavings = CachingModel.Get<TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnMassFlow>(Convert.ToString(ProjectVersionId) + "-EnergySavingsByHeatRecoveryWithcondensateReturnMassFlow");
                        if (totalMassFlowEnergySavings != null)
                        {
                            cachedInputsChanged = IsEnergyMassFlowCalculationRequired(inputParameterReadings, totalMassFlowEnergySavings);

                            // check the cache and assign the result, if cache object found on each input parameters.
                            if (!cachedInputsChanged)
                            {
                                SetCalculations(totalMassFlowEnergySavings.Result, outputParameterReadings);
                            }
                        }
                        else
                        {
                            isCalculateFromCache = false;
                        }
                    }

                    if (!isCalculateFromCache || cachedInputsChanged || !isAndroidDevice)
                    {
                        // perform the calculation via reflection.
                        var calculationResult = PerformCalculationViaReflection(calculation);

                        // prepare the result object and set on calculation data.
                        if (isAndroidDevice)
                        {
                            var cacheEntry = new TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnMassFlow();
                            PrepareEnergyMassFlowModel(cacheEntry, inputParameterReadings);
                            cacheEntry.Result = calculationResult;
                            //Added Cache here, we need to cache it in android only
                            CachingModel.Set(Convert.ToString(ProjectVersionId) + "-EnergySavingsByHeatRecoveryWithcondensateReturnMassFlow", cacheEntry, TimeSpan.FromMinutes(25));
                        }

                        SetCalculations(calculationResult, outputParameterReadings);
                    }
                    break;
            }
        }

        /// <summary>
        /// Check whether boiler calculation is required or not.
        /// </summary>
        /// <param name="inputParameterReadings"></param>
        /// <param name="boilerCalculation"></param>
        /// <returns></returns>
        private bool IsSolveWithcondensateReturnPercentCalculationRequired(List<TcoParameterReading> inputParameterReadings, TcoBoilerSolveWithcondensateReturnPercent boilerCalculation)
        {
            // Returns true if any input reading with a tracked id has a NumericValue different
            // from the snapshot field; readings with other ids are ignored, and a tracked field
            // whose reading is absent is not checked. Comparison is on double?, so null equals
            // null but differs from any number, and values must match exactly, so 0.8 against
            // 0.80000001 counts as changed.
            bool calculationRequired = false;
            foreach (var inputParameter in inputParameterReadings)
            {
                if (inputParameter.ParameterId == "BoilerEfficiency" && inputParameter.NumericValue != boilerCalculation.BoilerEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "OperatingDaysperYear" && inputParameter.NumericValue != boilerCalculation.OperatingDays)
                {
                    calculationRequired = true;
                }

                // The current and proposed ids share one snapshot field, as in
                // PrepareSolveWithcondensateReturnPercentModel, which fills it from whichever of
                // the two it finds first.
                if ((inputParameter.ParameterId == "BDHeatRecovery_Current" || inputParameter.ParameterId == "BDHearRecovery_Proposed") && inputParameter.NumericValue != boilerCalculation.BdHeatRecovery)
                {
                    calculationRequired = true;
                }

                if ((inputParameter.ParameterId == "HeatRecoveryEfficiency_Current" || inputParameter.ParameterId == "HeatRecoveryEfficiency_Proposed") && inputParameter.NumericValue != boilerCalculation.HeatRecorveryPercentageEfficiency)
                {
                    calculationRequired = true;
                }

                if ((inputParameter.ParameterId == "CondensateReturn_Current" || inputParameter.ParameterId == "CondensateReturn_Proposed") && inputParameter.NumericValue != boilerCalculation.PercentCondensateReturn)
                {
                    calculationRequired = true;
                }

                if ((inputParameter.ParameterId == "BoilerCycles_Current" || inputParameter.ParameterId == "BoilerCycles_Proposed") && inputParameter.NumericValue != boilerCalculation.BoilerCycles)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamRate" && inputParameter.NumericValue != boilerCalculation.SteamRate)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamPressure" && inputParameter.NumericValue != boilerCalculation.SteamPressure)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SaturationTempearture" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSaturated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SuperheatSteamTemperature" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSuperheated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "MakeUpWaterTemp" && inputParameter.NumericValue != boilerCalculation.MakeupWaterTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "ReturnCondensateTemp" && inputParameter.NumericValue != boilerCalculation.ReturnCondensateTemperature)
                {
                    calculationRequired = true;
                }

                // FuelType is compared through its NumericValue, like the other tracked inputs.
                if (inputParameter.ParameterId == "FuelType" && inputParameter.NumericValue != boilerCalculation.FuelType)
                {
                    calculationRequired = true;
                }
            }
            return calculationRequired;
        }

        /// <summary>
        /// Check whether boiler calculation is required or not.
        /// </summary>
        /// <param name="inputParameterReadings"></param>
        /// <param name="boilerCalculation"></param>
        /// <returns></returns>
        private bool IsSolveWithcondensateReturnMassFlowCalculationRequired(List<TcoParameterReading> inputParameterReadings, TcoBoilerSolveWithcondensateReturnMassFlow boilerCalculation)
        {
            // Mass-flow variant: tracks BDHearRecovery_Proposed, HeatRecoveryEfficiency_Proposed,
            // BoilerCycles_Proposed and ReturnCondensateflow_Current, plus the shared steam,
            // water, fuel and operating inputs.
            bool calculationRequired = false;

            foreach (var inputParameter in inputParameterReadings)
            {
                if (inputParameter.ParameterId == "BoilerEfficiency" && inputParameter.NumericValue != boilerCalculation.BoilerEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "OperatingDaysperYear" && inputParameter.NumericValue != boilerCalculation.OperatingDays)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "BDHearRecovery_Proposed" && inputParameter.NumericValue != boilerCalculation.BdHeatRecovery)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "HeatRecoveryEfficiency_Proposed" && inputParameter.NumericValue != boilerCalculation.HeatRecorveryPercentageEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "ReturnCondensateflow_Current" && inputParameter.NumericValue != boilerCalculation.CondensateReturnFlow)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "BoilerCycles_Proposed" && inputParameter.NumericValue != boilerCalculation.BoilerCycles)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamRate" && inputParameter.NumericValue != boilerCalculation.SteamRate)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamPressure" && inputParameter.NumericValue != boilerCalculation.SteamPressure)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SaturationTempearture" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSaturated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SuperheatSteamTemperature" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSuperheated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "MakeUpWaterTemp" && inputParameter.NumericValue != boilerCalculation.MakeupWaterTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "ReturnCondensateTemp" && inputParameter.NumericValue != boilerCalculation.ReturnCondensateTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "FuelType" && inputParameter.NumericValue != boilerCalculation.FuelType)
                {
                    calculationRequired = true;
                }
            }
            return calculationRequired;
        }

        /// <summary>
        /// Check whether boiler calculation is required or not.
        /// </summary>
        /// <param name="inputParameterReadings"></param>
        /// <param name="boilerCalculation"></param>
        /// <returns></returns>
        private bool IsEnergyPercentCalculationRequired(List<TcoParameterReading> inputParameterReadings, TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnPercent boilerCalculation)
        {
            // Percent energy-savings variant: adds FuelCost and EnergyAnnualized_Current to the
            // shared inputs, and compares the proposed recovery ids together with the current
            // condensate return and boiler cycles.
            bool calculationRequired = false;
            foreach (var inputParameter in inputParameterReadings)
            {
                if (inputParameter.ParameterId == "BoilerEfficiency" && inputParameter.NumericValue != boilerCalculation.BoilerEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "OperatingDaysperYear" && inputParameter.NumericValue != boilerCalculation.OperatingDays)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "BDHearRecovery_Proposed" && inputParameter.NumericValue != boilerCalculation.ProposedBdHeatRecovery)
                {
                    calculationRequired = true;
                }

                // PrepareEnergyPercentModel fills this field with ?? default, so a missing reading
                // is stored as the field type's default.
                if (inputParameter.ParameterId == "HeatRecoveryEfficiency_Proposed" && inputParameter.NumericValue != boilerCalculation.ProposedHeatRecorveryPercentageEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "CondensateReturn_Current" && inputParameter.NumericValue != boilerCalculation.CurrentPercentCondensateReturn)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "BoilerCycles_Current" && inputParameter.NumericValue != boilerCalculation.CurrentBoilerCycles)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamRate" && inputParameter.NumericValue != boilerCalculation.SteamRate)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamPressure" && inputParameter.NumericValue != boilerCalculation.SteamPressure)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SaturationTempearture" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSaturated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SuperheatSteamTemperature" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSuperheated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "MakeUpWaterTemp" && inputParameter.NumericValue != boilerCalculation.MakeupWaterTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "ReturnCondensateTemp" && inputParameter.NumericValue != boilerCalculation.ReturnCondensateTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "FuelType" && inputParameter.NumericValue != boilerCalculation.FuelType)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "FuelCost" && inputParameter.NumericValue != boilerCalculation.FuelCost)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "EnergyAnnualized_Current" && inputParameter.NumericValue != boilerCalculation.CurrentEnergyCost)
                {
                    calculationRequired = true;
                }
            }
            return calculationRequired;
        }

        /// <summary>
        /// Check whether boiler calculation is required or not.
        /// </summary>
        /// <param name="inputParameterReadings"></param>
        /// <param name="boilerCalculation"></param>
        /// <returns></returns>
        private bool IsEnergyMassFlowCalculationRequired(List<TcoParameterReading> inputParameterReadings, TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnMassFlow boilerCalculation)
        {
            // Mass-flow energy-savings variant: the same checks as
            // IsEnergyPercentCalculationRequired, except that ReturnCondensateflow_Proposed
            // replaces CondensateReturn_Current.
            bool calculationRequired = false;
            foreach (var inputParameter in inputParameterReadings)
            {
                if (inputParameter.ParameterId == "BoilerEfficiency" && inputParameter.NumericValue != boilerCalculation.BoilerEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "OperatingDaysperYear" && inputParameter.NumericValue != boilerCalculation.OperatingDays)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "BDHearRecovery_Proposed" && inputParameter.NumericValue != boilerCalculation.ProposedBdHeatRecovery)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "HeatRecoveryEfficiency_Proposed" && inputParameter.NumericValue != boilerCalculation.ProposedHeatRecorveryPercentageEfficiency)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "ReturnCondensateflow_Proposed" && inputParameter.NumericValue != boilerCalculation.CondensateReturnMassFlow)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "BoilerCycles_Current" && inputParameter.NumericValue != boilerCalculation.CurrentBoilerCycles)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamRate" && inputParameter.NumericValue != boilerCalculation.SteamRate)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SteamPressure" && inputParameter.NumericValue != boilerCalculation.SteamPressure)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SaturationTempearture" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSaturated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "SuperheatSteamTemperature" && inputParameter.NumericValue != boilerCalculation.SteamTemperatureSuperheated)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "MakeUpWaterTemp" && inputParameter.NumericValue != boilerCalculation.MakeupWaterTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "ReturnCondensateTemp" && inputParameter.NumericValue != boilerCalculation.ReturnCondensateTemperature)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "FuelType" && inputParameter.NumericValue != boilerCalculation.FuelType)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "FuelCost" && inputParameter.NumericValue != boilerCalculation.FuelCost)
                {
                    calculationRequired = true;
                }

                if (inputParameter.ParameterId == "EnergyAnnualized_Current" && inputParameter.NumericValue != boilerCalculation.CurrentEnergyCost)
                {
                    calculationRequired = true;
                }
            }
            return calculationRequired;
        }

        /// <summary>
        /// PrepareSolveWithcondensateReturnPercentModel
        /// </summary>
        /// <param name="boilerPayload"></param>
        /// <param name="inputParameterReadings"></param>
        private void PrepareSolveWithcondensateReturnPercentModel(TcoBoilerSolveWithcondensateReturnPercent boilerPayload, List<TcoParameterReading> inputParameterReadings)
        {
            // Copies the current values of the tracked inputs into the snapshot; each field takes
            // the first matching reading's NumericValue, or null when no reading has that id. The
            // fields filled here are the ones compared in
            // IsSolveWithcondensateReturnPercentCalculationRequired.
            boilerPayload.BoilerEfficiency = inputParameterReadings.Where(x => x.ParameterId == "BoilerEfficiency")?.FirstOrDefault()?.NumericValue;
            boilerPayload.OperatingDays = inputParameterReadings.Where(x => x.ParameterId == "OperatingDaysperYear")?.FirstOrDefault()?.NumericValue;
            // If both the current and proposed ids are inputs, the one earlier in input order
            // supplies the value.
            boilerPayload.BdHeatRecovery = inputParameterReadings.Where(x => x.ParameterId == "BDHeatRecovery_Current" || x.ParameterId == "BDHearRecovery_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerPayload.HeatRecorveryPercentageEfficiency = inputParameterReadings.Where(x => x.ParameterId == "HeatRecoveryEfficiency_Current" || x.ParameterId == "HeatRecoveryEfficiency_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerPayload.PercentCondensateReturn = inputParameterReadings.Where(x => x.ParameterId == "CondensateReturn_Current" || x.ParameterId == "CondensateReturn_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerPayload.BoilerCycles = inputParameterReadings.Where(x => x.ParameterId == "BoilerCycles_Current" || x.ParameterId == "BoilerCycles_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerPayload.SteamRate = inputParameterReadings.Where(x => x.ParameterId == "SteamRate")?.FirstOrDefault()?.NumericValue;
            boilerPayload.SteamPressure = inputParameterReadings.Where(x => x.ParameterId == "SteamPressure")?.FirstOrDefault()?.NumericValue;
            boilerPayload.SteamTemperatureSaturated = inputParameterReadings.Where(x => x.ParameterId == "SaturationTempearture")?.FirstOrDefault()?.NumericValue;
            boilerPayload.SteamTemperatureSuperheated = inputParameterReadings.Where(x => x.ParameterId == "SuperheatSteamTemperature")?.FirstOrDefault()?.NumericValue;
            boilerPayload.MakeupWaterTemperature = inputParameterReadings.Where(x => x.ParameterId == "MakeUpWaterTemp")?.FirstOrDefault()?.NumericValue;
            boilerPayload.ReturnCondensateTemperature = inputParameterReadings.Where(x => x.ParameterId == "ReturnCondensateTemp")?.FirstOrDefault()?.NumericValue;
            boilerPayload.FuelType = inputParameterReadings.Where(x => x.ParameterId == "FuelType")?.FirstOrDefault()?.NumericValue;
        }

        /// <summary>
        /// PrepareSolveWithcondensateReturnMassFlow
        /// </summary>
        /// <param name="boilerModel"></param>
        /// <param name="inputParameterReadings"></param>
        private void PrepareSolveWithcondensateReturnMassFlow(TcoBoilerSolveWithcondensateReturnMassFlow boilerModel, List<TcoParameterReading> inputParameterReadings)
        {
            // Mass-flow snapshot; fills the fields that
            // IsSolveWithcondensateReturnMassFlowCalculationRequired compares, each from the first
            // reading with that id.
            boilerModel.BoilerEfficiency = inputParameterReadings.Where(x => x.ParameterId == "BoilerEfficiency")?.FirstOrDefault()?.NumericValue;
            boilerModel.OperatingDays = inputParameterReadings.Where(x => x.ParameterId == "OperatingDaysperYear")?.FirstOrDefault()?.NumericValue;
            boilerModel.BdHeatRecovery = inputParameterReadings.Where(x => x.ParameterId == "BDHearRecovery_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerModel.HeatRecorveryPercentageEfficiency = inputParameterReadings.Where(x => x.ParameterId == "HeatRecoveryEfficiency_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerModel.CondensateReturnFlow = inputParameterReadings.Where(x => x.ParameterId == "ReturnCondensateflow_Current")?.FirstOrDefault()?.NumericValue;
            boilerModel.BoilerCycles = inputParameterReadings.Where(x => x.ParameterId == "BoilerCycles_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamRate = inputParameterReadings.Where(x => x.ParameterId == "SteamRate")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamPressure = inputParameterReadings.Where(x => x.ParameterId == "SteamPressure")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamTemperatureSaturated = inputParameterReadings.Where(x => x.ParameterId == "SaturationTempearture")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamTemperatureSuperheated = inputParameterReadings.Where(x => x.ParameterId == "SuperheatSteamTemperature")?.FirstOrDefault()?.NumericValue;
            boilerModel.MakeupWaterTemperature = inputParameterReadings.Where(x => x.ParameterId == "MakeUpWaterTemp")?.FirstOrDefault()?.NumericValue;
            boilerModel.ReturnCondensateTemperature = inputParameterReadings.Where(x => x.ParameterId == "ReturnCondensateTemp")?.FirstOrDefault()?.NumericValue;
            boilerModel.FuelType = inputParameterReadings.Where(x => x.ParameterId == "FuelType")?.FirstOrDefault()?.NumericValue;
        }

        /// <summary>
        /// PrepareEnergyPercentModel
        /// </summary>
        /// <param name="boilerModel"></param>
        /// <param name="inputParameterReadings"></param>
        private void PrepareEnergyPercentModel(TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnPercent boilerModel, List<TcoParameterReading> inputParameterReadings)
        {
            // Snapshot for the percent energy-savings function, paired with
            // IsEnergyPercentCalculationRequired; it also captures FuelCost and
            // EnergyAnnualized_Current into CurrentEnergyCost.
            boilerModel.BoilerEfficiency = inputParameterReadings.Where(x => x.ParameterId == "BoilerEfficiency")?.FirstOrDefault()?.NumericValue;
            boilerModel.OperatingDays = inputParameterReadings.Where(x => x.ParameterId == "OperatingDaysperYear")?.FirstOrDefault()?.NumericValue;
            boilerModel.ProposedBdHeatRecovery = inputParameterReadings.Where(x => x.ParameterId == "BDHearRecovery_Proposed")?.FirstOrDefault()?.NumericValue;
            // ?? default stores the field type's default when the reading is missing or holds no
            // number.
            boilerModel.ProposedHeatRecorveryPercentageEfficiency = inputParameterReadings.Where(x => x.ParameterId == "HeatRecoveryEfficiency_Proposed")?.FirstOrDefault()?.NumericValue ?? default;
            boilerModel.CurrentPercentCondensateReturn = inputParameterReadings.Where(x => x.ParameterId == "CondensateReturn_Current")?.FirstOrDefault()?.NumericValue;
            boilerModel.CurrentBoilerCycles = inputParameterReadings.Where(x => x.ParameterId == "BoilerCycles_Current")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamRate = inputParameterReadings.Where(x => x.ParameterId == "SteamRate")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamPressure = inputParameterReadings.Where(x => x.ParameterId == "SteamPressure")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamTemperatureSaturated = inputParameterReadings.Where(x => x.ParameterId == "SaturationTempearture")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamTemperatureSuperheated = inputParameterReadings.Where(x => x.ParameterId == "SuperheatSteamTemperature")?.FirstOrDefault()?.NumericValue;
            boilerModel.MakeupWaterTemperature = inputParameterReadings.Where(x => x.ParameterId == "MakeUpWaterTemp")?.FirstOrDefault()?.NumericValue;
            boilerModel.ReturnCondensateTemperature = inputParameterReadings.Where(x => x.ParameterId == "ReturnCondensateTemp")?.FirstOrDefault()?.NumericValue;
            boilerModel.FuelType = inputParameterReadings.Where(x => x.ParameterId == "FuelType")?.FirstOrDefault()?.NumericValue;
            boilerModel.FuelCost = inputParameterReadings.Where(x => x.ParameterId == "FuelCost")?.FirstOrDefault()?.NumericValue;
            boilerModel.CurrentEnergyCost = inputParameterReadings.Where(x => x.ParameterId == "EnergyAnnualized_Current")?.FirstOrDefault()?.NumericValue;
        }

        /// <summary>
        /// PrepareEnergyMassFlowModel
        /// </summary>
        /// <param name="boilerModel"></param>
        /// <param name="inputParameterReadings"></param>
        private void PrepareEnergyMassFlowModel(TcoBoilerEnergySavingsByHeatRecoveryWithcondensateReturnMassFlow boilerModel, List<TcoParameterReading> inputParameterReadings)
        {
            // Snapshot for the mass-flow energy-savings function, paired with
            // IsEnergyMassFlowCalculationRequired; ReturnCondensateflow_Proposed goes into
            // CondensateReturnMassFlow.
            boilerModel.BoilerEfficiency = inputParameterReadings.Where(x => x.ParameterId == "BoilerEfficiency")?.FirstOrDefault()?.NumericValue;
            boilerModel.OperatingDays = inputParameterReadings.Where(x => x.ParameterId == "OperatingDaysperYear")?.FirstOrDefault()?.NumericValue;
            boilerModel.ProposedBdHeatRecovery = inputParameterReadings.Where(x => x.ParameterId == "BDHearRecovery_Proposed")?.FirstOrDefault()?.NumericValue;
            // Same ?? default handling as in PrepareEnergyPercentModel.
            boilerModel.ProposedHeatRecorveryPercentageEfficiency = inputParameterReadings.Where(x => x.ParameterId == "HeatRecoveryEfficiency_Proposed")?.FirstOrDefault()?.NumericValue ?? default;
            boilerModel.CondensateReturnMassFlow = inputParameterReadings.Where(x => x.ParameterId == "ReturnCondensateflow_Proposed")?.FirstOrDefault()?.NumericValue;
            boilerModel.CurrentBoilerCycles = inputParameterReadings.Where(x => x.ParameterId == "BoilerCycles_Current")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamRate = inputParameterReadings.Where(x => x.ParameterId == "SteamRate")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamPressure = inputParameterReadings.Where(x => x.ParameterId == "SteamPressure")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamTemperatureSaturated = inputParameterReadings.Where(x => x.ParameterId == "SaturationTempearture")?.FirstOrDefault()?.NumericValue;
            boilerModel.SteamTemperatureSuperheated = inputParameterReadings.Where(x => x.ParameterId == "SuperheatSteamTemperature")?.FirstOrDefault()?.NumericValue;
            boilerModel.MakeupWaterTemperature = inputParameterReadings.Where(x => x.ParameterId == "MakeUpWaterTemp")?.FirstOrDefault()?.NumericValue;
            boilerModel.ReturnCondensateTemperature = inputParameterReadings.Where(x => x.ParameterId == "ReturnCondensateTemp")?.FirstOrDefault()?.NumericValue;
            boilerModel.FuelType = inputParameterReadings.Where(x => x.ParameterId == "FuelType")?.FirstOrDefault()?.NumericValue;
            boilerModel.FuelCost = inputParameterReadings.Where(x => x.ParameterId == "FuelCost")?.FirstOrDefault()?.NumericValue;
            boilerModel.CurrentEnergyCost = inputParameterReadings.Where(x => x.ParameterId == "EnergyAnnualized_Current")?.FirstOrDefault()?.NumericValue;
        }
        #endregion
    }
}
