/*
 * Gathers one tank's geometry, dimensions, probe settings, measurement ranges and product data
 * into a flat record. The full constructor casts the geometry and probe type codes to enums
 * unchecked, turns a null showWidth into false and copies the rest. HasTankMinMaxZero tells
 * callers whether all three tank measure values are present.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Inventory;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Inventory
{
    public class TankVolumeInfoEntity
    {
        public int TankId { get; set; }
        public TankGeometry Geometry { get; set; }
        public ProbeType ProbeType { get; set; }
        /// <summary>
        /// Width, Height and Depth are nullable, so a tank can omit dimensions; no check here ties
        /// them to Geometry.
        /// </summary>
        public float? Width { get; set; }
        public float? Height { get; set; }
        public float? Depth { get; set; }
        public float CouplingDistance { get; set; }
        public string TankSerial { get; set; }
        public int MeasurementId { get; set; }
        public string InputName { get; set; }
        public string ProbeSerial { get; set; }
        public int? ControllerId { get; set; }
        public int? ParameterId { get; set; }
        public double ProbeMeasureMin { get; set; }
        public double ProbeMeasureMax { get; set; }
        /// <summary>
        /// DistanceMin and DistanceMax are nullable while ProbeMeasureMin and ProbeMeasureMax are
        /// not, so only the former can be absent. UseCustomMinMax is stored alongside them without
        /// changing any value here.
        /// </summary>
        public double? DistanceMin { get; set; }
        public double? DistanceMax { get; set; }
        public double BlockingDistance { get; set; }
        public bool UseCustomMinMax { get; set; }
        public string ProbeModel { get; set; }
        public double? TankMeasureMin { get; set; }
        public double? TankMeasureMax { get; set; }
        public double? TankMeasureZero { get; set; }
        public int ProductId { get; set; }
        public float? UsDensity { get; set; }
        public string ProductName { get; set; }
        public bool ShowWidth { get; set; }
        public double? TankModelMin { get; set; }
        /// <summary>
        /// True only when TankMeasureMin, TankMeasureMax and TankMeasureZero all hold values. For
        /// example, min 0 and max 200 with zero null gives false. It is computed on each read, so
        /// it follows later property changes.
        /// </summary>
        public bool HasTankMinMaxZero => TankMeasureMin.HasValue && TankMeasureMax.HasValue && TankMeasureZero.HasValue;

        public TankVolumeInfoEntity() { }

        public TankVolumeInfoEntity(int tankId, short geometry, int probeType, float? width, float? height, float? depth,
            float couplingDistance, string tankSerial, int measurementId, string inputName, string probeSerial, 
            int? controllerId, int? parameterId, double probeMeasureMin, double probeMeasureMax, double? distanceMin,
            double? distanceMax, double blockingDistance, bool useCustomMinMax, string probeModel, double? tankMeasureMin, 
            double? tankMeasureMax, double? tankMeasureZero, int productId, float? usDensity, string productName,
            bool? showWidth, double? tankModelMin)
        {
            TankId = tankId;
            // geometry arrives as a short and probeType as an int; both are cast without checking
            // that they name defined values.
            Geometry = (TankGeometry)geometry;
            ProbeType = (ProbeType)probeType;
            Width = width;
            Height = height;
            Depth = depth;
            CouplingDistance = couplingDistance;
            TankSerial = tankSerial;
            MeasurementId = measurementId;
            InputName = inputName;
            ProbeSerial = probeSerial;
            ControllerId = controllerId;
            ParameterId = parameterId;
            ProbeMeasureMin = probeMeasureMin;
            ProbeMeasureMax = probeMeasureMax;
            DistanceMin = distanceMin;
            DistanceMax = distanceMax;
            BlockingDistance = blockingDistance;
            UseCustomMinMax = useCustomMinMax;
            ProbeModel = probeModel;
            TankMeasureMin = tankMeasureMin;
            TankMeasureMax = tankMeasureMax;
            TankMeasureZero = tankMeasureZero;
            ProductId = productId;
            UsDensity = usDensity;
            ProductName = productName;
            // A null showWidth becomes false, so ShowWidth always gets a definite value.
            ShowWidth = showWidth ?? false;
            TankModelMin = tankModelMin;
        }
    }
}
