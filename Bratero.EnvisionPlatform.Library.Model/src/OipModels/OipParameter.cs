/*
 * Pairs a parameter id with its name, defaulting to 0 and null.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipParameter
    {
        public int ParameterId { get; set; }
        public string ParameterName { get; set; }

        public OipParameter() { }
    }
}
