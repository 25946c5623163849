using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Parameter Limit Values
    /// </summary>
    public class ParameterLimitValue : ParameterLimitValueEntity
    {
        /// <summary>
        /// Parameter Limit Master
        /// </summary>
        public ParameterLimitMaster ParameterLimitMaster { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public ParameterLimitValue()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="parameterLimitValueId">primary key</param>
        /// <param name="parameterLimitMasterId">foreign key to table MDE_ParameterLimitMaster</param>
        /// <param name="parameterLimitGroupId">foreign key to table MDE_ParameterLimitGroup</param>
        /// <param name="limitValue">limit setting id</param>
        /// <param name="message">customised message pertaining to limit</param>
        /// <param name="isNotifyEnabled">determines whether notification for that limit is enabled or not</param>
        /// <param name="isEnabled">flag that determines if the parameter limit value is in use or not</param>
        /// <param name="createdBy">foreign key to table MID_User</param>
        /// <param name="createdOn">date and time on which record was created</param>
        /// <param name="modifiedOn">date and time on which record was last modified</param>
        public ParameterLimitValue(int parameterLimitValueId, int parameterLimitMasterId, int parameterLimitGroupId, decimal? limitValue, string message, bool isNotifyEnabled, bool isEnabled, int createdBy, DateTime createdOn, DateTime? modifiedOn) : base(parameterLimitValueId, parameterLimitMasterId, parameterLimitGroupId, limitValue, message, isNotifyEnabled, isEnabled, createdBy, createdOn, modifiedOn)
        {
        }
    }
}
