/*
 * Defines one kind of limit setting by id, name, code, enabled flag and default message; limit
 * values refer to it by ParameterLimitMasterId.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipParameterLimitMaster
    {
        public int ParameterLimitMasterId { get; set; }
        public string LimitSettingName { get; set; }
        public string LimitSettingCode { get; set; }
        public bool IsEnabled { get; set; }
        public string DefaultMessage { get; set; }

        public OipParameterLimitMaster() { }
    }
}
