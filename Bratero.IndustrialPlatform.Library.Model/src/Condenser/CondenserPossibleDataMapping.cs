/*
 * Links a parameter type to the parameter names that may supply it. The constructor stores both
 * arguments as given, including null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserPossibleDataMapping
    {
        public string? ParameterType { get; set; }
        public List<string>? ParameterName { get; set; }
        public CondenserPossibleDataMapping(string? parameterType, List<string>? parameterNames)
        {
            ParameterType = parameterType;
            ParameterName = parameterNames;
        }
    }
}
