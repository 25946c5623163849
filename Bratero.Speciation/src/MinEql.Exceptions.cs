/*
 * Defines two MinEql exception types whose parameterless constructors fall back to a fixed default
 * message, while the string constructors pass the caller's message straight to the MinEqlException
 * base.
 */
namespace Bratero.Speciation
{
    public class MinEqlTemperatureException : MinEqlException
    {
        private const string DefaultMsg = "MinEql temperature limit (0-300C) has been violated.";
        /// <summary>
        /// Chains to the message constructor below so both paths reach the base the same way.
        /// </summary>
        public MinEqlTemperatureException() :
            this(DefaultMsg)
        { }

        public MinEqlTemperatureException(string msg) :
            base(msg)
        { }
    }

    public class MinEqlAlkalinityException : MinEqlException
    {
        private const string DefaultMsg = "Non-carbonate alkalinity exceeds reported alkalinity.";
        public MinEqlAlkalinityException() :
            this(DefaultMsg)
        { }

        public MinEqlAlkalinityException(string msg) :
            base(msg)
        { }
    }
}
