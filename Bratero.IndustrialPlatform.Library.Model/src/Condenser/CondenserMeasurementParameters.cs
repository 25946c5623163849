/*
 * Wraps one required parameter name; DisplayName labels it Required Parameter Name wherever that
 * attribute is read.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserMeasurementParameters
    {
        [DisplayName("Required Parameter Name")]
        public string? ParameterName { get; set; }
    }
}
