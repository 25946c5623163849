namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;
    using DimensionalUnit;
    using CybeDor.Azure.Core.Library.Base.Core.Community;

    /// <summary>
    /// The value of one setup parameter in a project version. NumericValue is held in the base
    /// subunit of its dimension; NumericDisplayValue gives it in the selected subunit. The
    /// calculations attached to a reading (it is one of their inputs) run when its value changes
    /// and write into the linked output readings. The Envision generation of the industrial TCO
    /// reading (IndustrialPlatform Model.Tco.TcoParameterReading).
    /// </summary>
    public class TcoParameterReading : INotifyPropertyChanged
    {
        /// <summary>
        /// Default assembly of the TCO calculators; a calculation can name another in AssemblyPath.
        /// </summary>
        private string mAssemblyName = "Bratero.EnvisionPlatform.Library.Calculation";
        private string mParameterId;
        private bool mIsEnabled;
        private double? mNumericValue;
        private string mStringValue;
        private SubUnit mSubUnitSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public TcoParameterReading()
        {
            ParameterCalculations = new List<TcoCalculation>();
            ParameterToReadingMap = new Dictionary<string, TcoParameterReading>();
        }

        /// <summary>
        /// The calculation graph is rebuilt by each setup sync and is not serialized.
        /// </summary>
        [JsonIgnore]
        public List<TcoCalculation> ParameterCalculations { get; set; }

        [JsonIgnore]
        public Dictionary<string, TcoParameterReading> ParameterToReadingMap { get; set; }

        public string ParameterId
        {
            get => mParameterId;
            set { if (mParameterId != value) { mParameterId = value; OnPropertyChanged(nameof(ParameterId)); } }
        }

        public bool IsEnabled
        {
            get => mIsEnabled;
            set { if (mIsEnabled != value) { mIsEnabled = value; OnPropertyChanged(nameof(IsEnabled)); } }
        }

        /// <summary>
        /// Setting a new value runs the calculations of this reading.
        /// </summary>
        public double? NumericValue
        {
            get => mNumericValue;
            set
            {
                if (mNumericValue != value)
                {
                    mNumericValue = value;
                    OnPropertyChanged(nameof(NumericValue));
                    OnPropertyChanged(nameof(NumericDisplayValue));
                    Calculate();
                }
            }
        }

        public string StringValue
        {
            get => mStringValue;
            set { if (mStringValue != value) { mStringValue = value; OnPropertyChanged(nameof(StringValue)); } }
        }

        /// <summary>
        /// The dimension (Velrirel SI type name) of the value; null for a plain number.
        /// </summary>
        public string DimensionalUnit { get; set; }

        public SubUnit SubUnitSelected
        {
            get => mSubUnitSelected;
            set
            {
                if (mSubUnitSelected != value)
                {
                    mSubUnitSelected = value;
                    OnPropertyChanged(nameof(SubUnitSelected));
                    OnPropertyChanged(nameof(NumericDisplayValue));
                }
            }
        }

        /// <summary>
        /// Set only for parameters that carry a currency.
        /// </summary>
        public Currency Currency { get; set; }

        public string AssemblyName { get => mAssemblyName; set => mAssemblyName = value; }

        public string AssemblyClass { get; set; }

        /// <summary>
        /// The last failure of Calculate; null when the last run succeeded.
        /// </summary>
        [JsonIgnore]
        public Exception Exception { get; private set; }

        /// <summary>
        /// NumericValue in the selected subunit. Without a dimension, or for a currency, the
        /// number itself.
        /// </summary>
        [JsonIgnore]
        public double? NumericDisplayValue
        {
            get
            {
                if (NumericValue == null || string.IsNullOrEmpty(DimensionalUnit) || SubUnitSelected == null
                    || DimensionalUnit == DimensionalUsageKey.Currency || SubUnitSelected.Name == DimensionalUsageKey.Currency)
                {
                    return NumericValue;
                }
                return DimensionalUnitConverter.Convert(NumericValue, DimensionalUnit, string.Empty, SubUnitSelected.Name);
            }
        }

        /// <summary>
        /// Attaches a calculation that takes this reading as input, with the readings it links.
        /// Entries of the new map replace those of the same parameter id.
        /// </summary>
        public void UpdateCalculationsAndReadings(TcoCalculation calculation, Dictionary<string, TcoParameterReading> parameterReadingMap)
        {
            ParameterCalculations.Add(calculation);
            ParameterToReadingMap = parameterReadingMap.Concat(ParameterToReadingMap.Where(kvp => !parameterReadingMap.ContainsKey(kvp.Key))).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Prepares the reading for its parameter: id, dimension and subunit from the parameter's
        /// usage key (an existing subunit is kept while the key offers it, else the default of the
        /// unit system), the calculator class and the currency.
        /// </summary>
        public void PrepareReading(TcoParameter parameter, string calculatorTypeId, Currency currency, UnitsofMeasureSystem unitOfMeasure)
        {
            ParameterId = parameter.Id;
            var usageKey = string.IsNullOrEmpty(parameter.UsageKey) ? null : DimensionalUsageKey.GetDimensionalUsageKey(parameter.UsageKey);
            DimensionalUnit = usageKey?.Unit;
            if (usageKey != null)
            {
                SubUnitSelected = usageKey.SubUnits.FirstOrDefault(s => s.Name == SubUnitSelected?.Name)
                    ?? (unitOfMeasure == UnitsofMeasureSystem.Metric ? usageKey.MetricDefaultSubUnit : usageKey.USDefaultSubUnit);
            }
            AssemblyClass = AssemblyName + ".Tco." + calculatorTypeId;
            Currency = parameter.HasCurrency ? currency : null;
        }

        /// <summary>
        /// A new reading starts with the parameter's default value.
        /// </summary>
        public void SetDefaultValue(TcoParameter parameter)
        {
            NumericValue = parameter.DefaultValue;
        }

        /// <summary>
        /// Runs the attached calculations. A function calculation calls the calculator method
        /// FunctionaName with the input values (number, else text) in order: a List&lt;double?&gt;
        /// result is written to the outputs' values, a List&lt;bool?&gt; to their enabled flags.
        /// One_To_One is a switch (input 1 enables the outputs, 2 disables them); Unit_Conversion
        /// copies the input value (held in base units) to the outputs. A failure stops the run and
        /// is kept in Exception.
        /// </summary>
        public void Calculate()
        {
            if (ParameterCalculations == null)
            {
                return;
            }
            try
            {
                Exception = null;
                foreach (var calculation in ParameterCalculations.ToList())
                {
                    var outputs = calculation.OutputParameters.Where(o => ParameterToReadingMap.ContainsKey(o)).Select(o => ParameterToReadingMap[o]).ToList();
                    var inputs = calculation.InputParameters.Where(i => ParameterToReadingMap.ContainsKey(i)).Select(i => ParameterToReadingMap[i]).ToList();
                    switch (calculation.CalculationType)
                    {
                        case CalculationType.One_To_One:
                            var switchValue = inputs.FirstOrDefault()?.NumericValue;
                            foreach (var output in outputs)
                            {
                                if (switchValue == 1) { output.IsEnabled = true; }
                                else if (switchValue == 2) { output.IsEnabled = false; }
                            }
                            break;

                        case CalculationType.Unit_Conversion:
                            foreach (var output in outputs)
                            {
                                output.NumericValue = inputs.FirstOrDefault()?.NumericValue;
                            }
                            break;

                        default:
                            if (string.IsNullOrEmpty(calculation.FunctionaName))
                            {
                                break;
                            }
                            var assemblyName = string.IsNullOrEmpty(calculation.AssemblyPath) ? AssemblyName : calculation.AssemblyPath;
                            var assemblyClass = string.IsNullOrEmpty(calculation.AssemblyClass) ? AssemblyClass : calculation.AssemblyClass;
                            var type = Assembly.Load(new AssemblyName(assemblyName)).GetType(assemblyClass, true);
                            var method = type.GetRuntimeMethods().First(m => m.Name.Equals(calculation.FunctionaName, StringComparison.OrdinalIgnoreCase));
                            var arguments = inputs.Select(r => (object)r.NumericValue ?? r.StringValue).ToArray();
                            var result = method.Invoke(null, arguments);
                            if (result is List<double?> values)
                            {
                                for (var i = 0; i < values.Count && i < outputs.Count; i++) { outputs[i].NumericValue = values[i]; }
                            }
                            else if (result is List<bool?> flags)
                            {
                                for (var i = 0; i < flags.Count && i < outputs.Count; i++) { outputs[i].IsEnabled = flags[i] == true; }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Exception = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
            }
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
