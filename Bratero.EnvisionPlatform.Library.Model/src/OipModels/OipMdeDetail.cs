/*
 * Describes the measurement setup for one parameter at one sample location in a facility: the unit
 * of measure, the parameter entry and limit data. A detail carries one limit value's ids, setting
 * name and message directly. LimitValueDetails holds OipLimitValueDetail items that repeat those
 * same four fields.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipMdeDetail
    {
        public int FacilityId { get; set; }
        public int SampleLocationId { get; set; }
        public int ParameterId { get; set; }
        /// <summary>
        /// Nullable, but the parameterized constructor takes a plain int, so this is null only
        /// after the parameterless constructor or an explicit assignment.
        /// </summary>
        public int? StuiId { get; set; }
        public int UnitOfMeasureId { get; set; }
        public string UnitOfMeasureName { get; set; }
        public int MdeParameterEntryId { get; set; }
        public int MdeParameterLimitGroupId { get; set; }
        public int MdeParameterLimitValueId { get; set; }
        public int MdeParameterLimitMasterId { get; set; }
        public string LimitSettingName { get; set; }
        public string DefaultMessage { get; set; }
        /// <summary>
        /// Starts as an empty list on every construction path, and no constructor adds to it, so
        /// callers append items themselves and readers need not check for null unless someone
        /// assigns null.
        /// </summary>
        public List<OipLimitValueDetail> LimitValueDetails { get; set; } = new List<OipLimitValueDetail>();

        public OipMdeDetail() { }

        /// <summary>
        /// Fills only the scalar fields, leaving LimitValueDetails empty. stuiId converts
        /// implicitly to the nullable property.
        /// </summary>
        public OipMdeDetail(int facilityId, int sampleLocationId, int parameterId, int stuiId,
            int unitOfMeasureId, string unitOfMeasureName, int mdeParameterEntryId, int mdeParameterLimitGroupId,
            int mdeParameterLimitValueId, int mdeParameterLimitMasterId, string limitSettingName, string defaultMessage)
        {
            this.FacilityId = facilityId;
            this.SampleLocationId = sampleLocationId;
            this.ParameterId = parameterId;
            this.StuiId = stuiId;
            this.UnitOfMeasureId = unitOfMeasureId;
            this.UnitOfMeasureName = unitOfMeasureName;
            this.MdeParameterEntryId = mdeParameterEntryId;
            this.MdeParameterLimitGroupId = mdeParameterLimitGroupId;
            this.MdeParameterLimitValueId = mdeParameterLimitValueId;
            this.MdeParameterLimitMasterId = mdeParameterLimitMasterId;
            this.LimitSettingName = limitSettingName;
            this.DefaultMessage = defaultMessage;
        }
    }

    /// <summary>
    /// Has no parameterless constructor, so every instance needs all four values.
    /// </summary>
    public class OipLimitValueDetail
    {
        public int MdeParameterLimitValueId { get; set; }
        public int MdeParameterLimitMasterId { get; set; }
        public string LimitSettingName { get; set; }
        public string DefaultMessage { get; set; }

        public OipLimitValueDetail(int mdeParameterLimitValueId, int mdeParameterLimitMasterId, string limitSettingName, string defaultMessage)
        {
            this.MdeParameterLimitValueId = mdeParameterLimitValueId;
            this.MdeParameterLimitMasterId = mdeParameterLimitMasterId;
            this.LimitSettingName = limitSettingName;
            this.DefaultMessage = defaultMessage;
        }
    }
}
