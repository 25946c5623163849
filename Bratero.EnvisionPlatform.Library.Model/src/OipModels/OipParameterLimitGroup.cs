/*
 * Groups the limit values of one parameter entry, linked back by ParameterEntryId, with an enabled
 * flag and a creator id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipParameterLimitGroup
    {
        public int ParameterLimitGroupId { get; set; }
        public int ParameterEntryId { get; set; }
        public bool IsEnabled { get; set; }
        public int CreatedBy { get; set; }

        /// <summary>
        /// Only this member carries DataMember. No constructor sets it, so it is null until
        /// assigned.
        /// </summary>
        [DataMember]
        public IEnumerable<OipParameterLimitValue> ParameterLimitValues { get; set; }

        public OipParameterLimitGroup() { }

        public OipParameterLimitGroup(int parameterLimitGroupId, int parameterEntryId, bool isEnabled, int createdBy, DateTime createdOn, DateTime? modifiedOn)
        {
            this.ParameterLimitGroupId = parameterLimitGroupId;
            this.ParameterEntryId = parameterEntryId;
            this.IsEnabled = isEnabled;
            this.CreatedBy = createdBy;
        }
    }
}
