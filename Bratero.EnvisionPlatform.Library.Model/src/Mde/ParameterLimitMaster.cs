using Bratero.EnvisionPlatform.Library.Entity.Mde;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Parameter Limit Master
    /// </summary>
    public class ParameterLimitMaster:ParameterLimitMasterEntity
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ParameterLimitMaster()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="parameterLimitMasterId">primary key</param>
        /// <param name="limitSettingName">value mapped to limit setting field ParameterLimitMastersEntity</param>
        /// <param name="limitSettingCode">value mapped to code field ParameterLimitMastersEntity</param>
        /// <param name="isEnabled">flag that determines if the parameter limit value is in use or not</param>
        /// <param name="defaultMessage">value mapped to default message field ParameterLimitMastersEntity</param>
        public ParameterLimitMaster(int parameterLimitMasterId, string limitSettingName, string limitSettingCode, bool isEnabled, string defaultMessage) : base(parameterLimitMasterId, limitSettingName, limitSettingCode, isEnabled, defaultMessage)
        {
        }
    }
}
