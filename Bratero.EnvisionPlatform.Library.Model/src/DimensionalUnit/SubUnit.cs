using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    /// <summary>
    /// Class representing a SubUnit.
    /// </summary>
    public class SubUnit
    {
        /// <summary>
        /// Gets or Sets the Name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets the SignificantDigits.
        /// </summary>
        public int SignificantDigits { get; set; }
        /// <summary>
        /// Gets or Sets the Symbol.
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SubUnit()
        { }

        /// <summary>
        /// Constructor with Name only.
        /// </summary>
        /// <param name="name">The Name.</param>
        public SubUnit(string name)
        {
            // SignificantDigits stays at the int default of 0 and Symbol stays null, so a unit
            // built this way has no display symbol.
            Name = name;
        }

        /// <summary>
        /// Constructor with Name and SignificantDigits.
        /// </summary>
        /// <param name="name">The Name.</param>
        /// <param name="significantDigits">The SignificantDigits.</param>
        public SubUnit(string name, int significantDigits)
        {
            Name = name;
            // Stored as given without a range check, so zero or a negative count is kept; Symbol
            // stays null.
            SignificantDigits = significantDigits;
        }

        /// <summary>
        /// Constructor with Name, SignificantDigits and Symbol.
        /// </summary>
        /// <param name="name">The Name.</param>
        /// <param name="significantDigits">The SignificantDigits.</param>
        /// <param name="symbol">The Symbol.</param>
        public SubUnit(string name, int significantDigits, string symbol)
        {
            Name = name;
            SignificantDigits = significantDigits;
            // Passing null here gives the same state as the two-argument constructor.
            Symbol = symbol;
        }
    }
}
