/*
 * Describes the input to a calculation: the account, service, system and site it runs for, an
 * optional asset, port and group, and a window from StartOn to EndOn. CalculatedMeasurementDetails
 * lists one ContextPointCalculationMeasurement per measure, and each of those carries its own
 * Measure samples of date and value. Nothing here checks that StartOn precedes EndOn or that the
 * lists are non-null.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.WaterServices.Calculations
{
    public class CalculationMeasureInput
    {
        public long CorporateAccountCpId { get; set; }
        public ServiceType ServiceType { get; set; }
        public long? AssetCpId { get; set; }
        public long? PortCpId { get; set; }
        /// <summary>
        /// Nullable to match AssetCpId, while the system sub-type below can never be null.
        /// </summary>
        public ContextPointCommonSubType? AssetSubTypeId { get; set; }
        public long SystemCpId { get; set; }
        public ContextPointCommonSubType SystemSubTypeId { get; set; }
        public long? GroupCpId { get; set; }
        public long SiteId { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndOn { get; set; }
        public List<ContextPointCalculationMeasurement> CalculatedMeasurementDetails { get; set; }
        public long? DagId { get; set; }
        public long? DataSourceCpId { get; set; }
    }

    public class ContextPointCalculationMeasurement
    {
        public long MeasureId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        public ContextPointType ContextPointTypeId { get; set; }
        public ContextPointCommonSubType ContextPointSubTypeId { get; set; }
        public List<Measure> MeasurementInputs { get; set; }
    }

    public class Measure
    {
        public DateTime MeasureDate { get; set; }
        public double MeasureValue { get; set; }
    }
}
