/*
 * Groups one context point's identity with its measurements and its limits, sorted into separate
 * lists by category. The six MeasurementLimit lists start empty through their initializers, so
 * callers can add to them at once, while Measurements starts null. The three-argument constructor
 * chains to the four-argument one with a null subtype name.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
    public  class AssetHarvesterAssetLimit
    {
        public long ContextPointId { get; set; }

        public ContextPointType ContextPointType { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public string ContextPointSubTypeName { get; set; }

        /// <summary>
        /// Unlike the limit lists below it, this has no initializer, so it stays null until
        /// assigned.
        /// </summary>
        public List<Bratero.CorePlatform.Library.Model.Measurements.Measurement> Measurements { get; set; }
        public List<MeasurementLimit> TreatmentLimits { get; set; } = new List<MeasurementLimit>();

        public List<MeasurementLimit> WsHealthMeasurementLimits { get; set; } = new List<MeasurementLimit>();

        public List<MeasurementLimit> ControllerLimits { get; set; } = new List<MeasurementLimit>();

        //ED Limits
        public List<MeasurementLimit> EDataLimits { get; set; } = new List<MeasurementLimit>();

        public List<MeasurementLimit> PerformanceLimit { get; set; } = new List<MeasurementLimit>();

        public List<MeasurementLimit> OmniCalculatedLimits { get; set; } = new List<MeasurementLimit>();
		public AssetHarvesterAssetLimit() { }

      /// <summary>
      /// Chains to the full constructor and passes null for subTypeName.
      /// </summary>
      public AssetHarvesterAssetLimit(long pointId, int typeId, int subTypeId)
          : this(pointId, typeId, subTypeId, null)
        { }

        public AssetHarvesterAssetLimit(long pointId, int typeId, int subTypeId, string subTypeName)
        {
            ContextPointId = pointId;

            // Casting an int to the enum does not check that it names a defined member, so a
            // typeId of 999 is stored as (ContextPointType)999.
            ContextPointType = (Bratero.CorePlatform.Library.Base.Graph.ContextPointType)typeId;

            ContextPointSubTypeId = subTypeId;

            ContextPointSubTypeName = subTypeName;
        }
    }
}
