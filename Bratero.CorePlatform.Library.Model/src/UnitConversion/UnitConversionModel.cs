namespace Bratero.CorePlatform.Library.Model.UnitConversion
{
    /// <summary>
    /// UnitConversionModel
    /// </summary>
    public class UnitConversionModel
    {
        /// <summary>
        /// Gets or sets the type of the unit.
        /// </summary>
        /// <value>
        /// The type of the unit.
        /// </value>
        public string UnitType { get; set; }

        /// <summary>
        /// Gets or sets from unit.
        /// </summary>
        /// <value>
        /// From unit.
        /// </value>
        public string FromUnit { get; set; }

        /// <summary>
        /// Gets or sets to unit.
        /// </summary>
        /// <value>
        /// To unit.
        /// </value>
        public string ToUnit { get; set; }

        /// <summary>
        /// Gets or sets the original value.
        /// </summary>
        /// <value>
        /// The original value.
        /// </value>
        public double? OriginalValue { get; set; }

        /// <summary>
        /// Gets or sets the converted value.
        /// </summary>
        /// <value>
        /// The converted value.
        /// </value>
        public double? ConvertedValue { get; set; }

        /// <summary>
        /// Error message while fetching
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Column index of datamaps imported in the mds
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// Parameter Name
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// Temp purposed variable to store Datamap taglist Source
        /// </summary>
        public string ConversionSource { get; set; }

        /// <summary>
        /// conversion param
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="fromUnit"></param>
        /// <param name="toUnit"></param>
        /// <param name="originalValue"></param>
        /// <param name="convertedValue"></param>
        /// <param name="errorMessage"></param>
        public UnitConversionModel(string unitType, string fromUnit, string toUnit, double originalValue, double? convertedValue,
            string errorMessage)
        {
            // Every argument is stored as given, so the caller supplies the converted value and
            // any error text; nothing is computed here.
            this.UnitType = unitType;
            this.FromUnit = fromUnit;
            this.ToUnit = toUnit;
            // The non-nullable originalValue widens into the nullable property, so this
            // constructor never leaves OriginalValue null.
            this.OriginalValue = originalValue;
            this.ConvertedValue = convertedValue;
            this.ErrorMessage = errorMessage;
        }
        
        /// <summary>
        /// Only UnitType is set; the unit names and values stay null and ColumnIndex stays 0 until
        /// assigned.
        /// </summary>
        public UnitConversionModel(string unitType)
        {
            this.UnitType = unitType;
        }

        /// <summary>
        /// Parameterless constructor, for callers that fill the properties afterwards.
        /// </summary>
        public UnitConversionModel()
        {
            
        }
    }

    /// <summary>
    /// A single unit within a unit type, with the significant-digit count used to round values
    /// shown in it.
    /// </summary>
    public class DimensionalSubUnit
    {
        /// <summary>
        /// Gets or sets the name of the unit.
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Gets or sets the significant digits.
        /// </summary>
        public int SignificantDigits { get; set; }

        /// <summary>
        /// Gets or sets the symbol.   
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is base unit].
        /// </summary>
        public bool IsBaseUnit { get; set; }

        ///<summary>
        /// Parameterless Constructor
        ///</summary>
        public DimensionalSubUnit()
        {
        }

        /// <summary>
        /// SignificantDigits stays 0, Symbol null and IsBaseUnit false unless assigned later.
        /// </summary>
        public DimensionalSubUnit(string unitName)
        {
            this.UnitName = unitName;
        }

        /// <summary>
        /// Symbol is left null by this overload.
        /// </summary>
        public DimensionalSubUnit(string unitName, int significantDigits, bool isBaseUnit)
        {
            this.UnitName = unitName;
            this.SignificantDigits = significantDigits;
            this.IsBaseUnit = isBaseUnit;
            
        }

        /// <summary>
        /// IsBaseUnit is left false by this overload.
        /// </summary>
        public DimensionalSubUnit(string unitName, int significantDigits, string symbol)
        {
            this.UnitName = unitName;
            this.SignificantDigits = significantDigits;
            this.Symbol = symbol;
        }

        public DimensionalSubUnit(string unitName, int significantDigits, string symbol, bool isBaseUnit)
        {
            this.UnitName = unitName;
            this.SignificantDigits = significantDigits;
            this.Symbol = symbol;
            this.IsBaseUnit = isBaseUnit;
        }
    }
}
