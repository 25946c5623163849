/*
 * One limit value inside a limit group. It is linked to its group by ParameterLimitGroupId and to
 * its setting by ParameterLimitMasterId, and carries a nullable decimal limit, a message, and
 * notify and enabled flags.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipParameterLimitValue
    {
        public int ParameterLimitValueId { get; set; }
        public int ParameterLimitMasterId { get; set; }
        public decimal? LimitValue { get; set; }
        public string Message { get; set; }
        public bool IsNotifyEnabled { get; set; }
        public bool IsEnabled { get; set; }
        public int CreatedBy { get; set; }
        public int ParameterLimitGroupId { get; set; }

        public OipParameterLimitValue() { }
    }
}
