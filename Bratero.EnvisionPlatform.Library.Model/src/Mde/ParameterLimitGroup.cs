using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Parameter Limit Groups
    /// </summary>
    public class ParameterLimitGroup : ParameterLimitGroupEntity
    {
        /// <summary>
        /// collection of parameter limit values
        /// </summary>
        public IEnumerable<ParameterLimitValue> ParameterLimitValues { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public ParameterLimitGroup()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="parameterLimitGroupId">primary key</param>
        /// <param name="parameterEntryId">foreign key to table MDE_ParameterEntry</param>
        /// <param name="isEnabled">flag that determines if the parameter limit value is in use or not</param>
        /// <param name="createdBy">foreign key to table MID_User</param>
        /// <param name="createdOn">contains the date and time on which parameter limit value was created</param>
        /// <param name="modifiedOn">contains the date and time on which parameter limit value was last modified</param>
        public ParameterLimitGroup(int parameterLimitGroupId, int parameterEntryId, bool isEnabled, int createdBy, DateTime createdOn, DateTime? modifiedOn) : base(parameterLimitGroupId, parameterEntryId, isEnabled, createdBy, createdOn, modifiedOn)
        {
        }
    }
}
