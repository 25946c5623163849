namespace Bratero.CybeDor.Azure.Core.Library.Model.Inventory
{
   using System;
   using Bratero.CybeDor.Azure.Core.Library.Base.Inventory;
   using Entity.Inventory;

    /// <summary>Defines measurement and volume calculation data for a connected or unconnected tank.</summary>
    public class TankVolumeInfo : TankVolumeInfoEntity
    {
        /// <summary>Milliamp is at a maximum at 20.</summary>
        private const double MilliampMax = 20.0;

        /// <summary>Milliamp is at a minimum at 4.</summary>
        private const double MilliampMin = 4.0;

        /// <summary>Milliamp has a maximum value range of 16.</summary>
        private const double MilliampRange = 16.0;

        /// <summary>Cubic inches per gallon of volume.</summary>
        private const double CubicInchesPerGallon = 231.0;

        /// <summary>Conversion rate for pounds per kilogram used in calculations.</summary>
        private const double PoundsPerKilogram = 2.20462262;

        /// <summary>Converstion rate for volume in liters per gallon used in calculations.</summary>
        private const double LitersPerGallon = 3.7854117891320316;

        /// <summary>Initializes a new instance of the <see cref="TankVolumeInfo"/> class.</summary>
        public TankVolumeInfo()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="TankVolumeInfo"/> class.</summary>
        /// <param name="tankId">Id of the tank.</param>
        /// <param name="geometry">The type of geometric space that the tank occupies.</param>
        /// <param name="probeType">The type of probe (sensor) assigned to the tank.</param>
        /// <param name="width">Width of the tank.</param>
        /// <param name="height">Height of the tank.</param>
        /// <param name="depth">Depth of the tank.</param>
        /// <param name="couplingDistance">Distance from the tank opening to the probe..</param>
        /// <param name="tankSerial">Serial Number of the Tank.</param>
        /// <param name="measurementId">Id of the type of measurement equipment used on the tank.</param>
        /// <param name="inputName">The Input Name.</param>
        /// <param name="probeSerial">Serial Number of the Probe (sensor) attached to the tank.</param>
        /// <param name="controllerId">Id of the controller instrument attached to the tank.</param>
        /// <param name="parameterId">Id of the parameter that is measured by the Controller on the tank.</param>
        /// <param name="probeMeasureMin">Probe Model Min.</param>
        /// <param name="probeMeasureMax">Probe Model Max.</param>
        /// <param name="distanceMin">Tank Model Range Min.</param>
        /// <param name="distanceMax">Tank Model Range Max.</param>
        /// <param name="blockingDistance">The null zone, a measurement distance where no value is valid.</param>
        /// <param name="useCustomMinMax">Tank uses custom Min and Max values instead of Device Defaults.</param>
        /// <param name="probeModel">Controller Probe Model.</param>
        /// <param name="tankMeasureMin">Chart Minimum.</param>
        /// <param name="tankMeasureMax">Chart Maximum.</param>
        /// <param name="tankMeasureZero">Zero or Tare Weight.</param>
        /// <param name="productId">The product Id.</param>
        /// <param name="usDensity">Density of the Tank.</param>
        /// <param name="productName">Product being measured in the Tank.</param>
        /// <param name="showWidth">Determines whether or not the flat distance span of the tank is shown.</param>
        /// <param name="tankModelMin">The usual minimum measure of content for the tank.</param>
        public TankVolumeInfo(int tankId, short geometry, int probeType, float? width, float? height, float? depth, float couplingDistance, string tankSerial, int measurementId, string inputName, string probeSerial, int? controllerId, int? parameterId, double probeMeasureMin, double probeMeasureMax, double? distanceMin, double? distanceMax, double blockingDistance, bool useCustomMinMax, string probeModel, double? tankMeasureMin, double? tankMeasureMax, double? tankMeasureZero, int productId, float? usDensity, string productName, bool? showWidth, double? tankModelMin)
            : base(tankId, geometry, probeType, width, height, depth, couplingDistance, tankSerial, measurementId, inputName, probeSerial, controllerId, parameterId, probeMeasureMin, probeMeasureMax, distanceMin, distanceMax, blockingDistance, useCustomMinMax, probeModel, tankMeasureMin, tankMeasureMax, tankMeasureZero, productId, usDensity, productName, showWidth, tankModelMin)
        {
            // Intentionally empty.
        }

        /// <summary>Retrieves the calculated volume for the tank. It the value is null, the calculation couldn't be completed because of missing tank settings.</summary>
        /// <param name="value">The measure that will be used to calculate the volume.</param>
        /// <returns>The volume of the tank.</returns>
        public double? CalculateVolume(double value)
        {
            // Branch order matters. A wireless ultrasonic probe on a laying cylinder or oval is
            // handled here, before the wireless branch below. Any input named "DataOnline"
            // (case-insensitive) skips every specialised branch and ends in CalculateOther.
            if (TankGeometry.LayingCylinder == this.Geometry || TankGeometry.LayingOval == this.Geometry)
            {
                if (ProbeType.Ultrasonic == this.ProbeType || ProbeType.UltrasonicOil == this.ProbeType || ProbeType.WirelessUltrasonic == this.ProbeType || ProbeType.WirelessUltrasonicOil == this.ProbeType)
                {
                    if (!"DataOnline".Equals(this.InputName, StringComparison.OrdinalIgnoreCase))
                    {
                        return this.CalculateHorizontalCylinder(value);
                    }
                }
            }

            if (TankGeometry.DifferentialVertical == this.Geometry || TankGeometry.VerticalCylinder == this.Geometry)
            {
                if (ProbeType.DifferentialPressure == this.ProbeType || ProbeType.DifferentialPressureOil == this.ProbeType || ProbeType.DifferentialPressureSmall == this.ProbeType)
                {
                    if (!"DataOnline".Equals(this.InputName, StringComparison.OrdinalIgnoreCase))
                    {
                        return this.CalculateDifferentialVertical(value);
                    }
                }
            }

            // Load cells are chosen by probe type alone, whatever the tank geometry.
            if (ProbeType.Loadcell == this.ProbeType || ProbeType.WirelessLoadcell == this.ProbeType)
            {
                if (!"DataOnline".Equals(this.InputName, StringComparison.OrdinalIgnoreCase))
                {
                    return this.CalculateLoadCell(value);
                }
            }

            if (ProbeType.WirelessUltrasonic == this.ProbeType || ProbeType.WirelessUltrasonicOil == this.ProbeType)
            {
                if (!"DataOnline".Equals(this.InputName, StringComparison.OrdinalIgnoreCase))
                {
                    return this.CalculateWireless(value);
                }
            }

            // This is the fallback for every geometry and probe combination not matched above.
            return this.CalculateOther(value);
        }

        /// <summary>Calculates the tank volume when a horizontal cylinder shape occupies the tank using a null zone if provided.</summary>
        /// <param name="value">The measure that will be used to calculate the volume.</param>
        /// <returns>The volume of the tank.</returns>
        private double? CalculateHorizontalCylinder(double value)
        {
            if (!this.Depth.HasValue || !this.Height.HasValue || !this.TankMeasureZero.HasValue)
            {
                return null;
            }

            // Wireless probes report the distance in inches directly. Other probes report a
            // milliamp signal that must first be mapped onto the distance range.
            double? distance = null;
            if (ProbeType.WirelessUltrasonic == this.ProbeType || ProbeType.WirelessUltrasonicOil == this.ProbeType)
            {
                distance = value; // no calculation required - already in inches.
            }
            else
            {
                // Conversion logic used for legacy tank measurement technology using 4-20 milliamps. Note the new logic uses inches.
                if (value > MilliampMax)
                {
                    // Only the upper bound is clamped. A reading below 4 mA still goes into the
                    // mapping and can give a distance below DistanceMin.
                    value = MilliampMax;
                }

                // Linear map from the probe range onto the distance range. For example, with probe
                // range 4..20, distance range 0..100 and value 12, the distance is 50. If
                // DistanceMin or DistanceMax is null, the result is null and the method returns
                // null below.
                distance = this.DistanceMin + (((value - this.ProbeMeasureMin) * (this.DistanceMax - this.DistanceMin)) / (this.ProbeMeasureMax - this.ProbeMeasureMin));
                distance -= this.BlockingDistance;
                if (!distance.HasValue)
                {
                    return null;
                }
            }

            // A laying cylinder keeps width 0, so the oval segment term drops out and only the
            // cylinder part remains.
            double? width = 0.0;
            if (TankGeometry.LayingOval == this.Geometry)
            {
                if (!this.Width.HasValue)
                {
                    return null;
                }

                width = this.Width.Value;
            }

            Single depth = this.Depth.Value;
            double A = width.Value;
            // H is the liquid height: tank depth minus the distance from the probe down to the
            // surface. A negative H means the surface reads above the tank, and the method returns
            // null.
            double H = depth - distance.Value;

            if (H < 0.0)
            {
                return null;
            }

            Single D = depth;
            double R = D / 2;
            Single L = this.Height.Value;

            // The volume is in cubic inches and is divided by 231 to give gallons. For example,
            // with D = 48, H = 24 (half full), L = 100 and A = 0, the cylinder term is 100 × 576 ×
            // π/2 ≈ 90478, which gives about 391.7 gallons.
            double segment = (Math.PI * A * (3 * R - H) * H * H) / (3 * R);
            double volume = (segment + (L * (Math.Sqrt((2 * R - H) * H) * (H - R) + (R * R * Math.Acos(1 - H / R))))) / CubicInchesPerGallon;

            // TankMeasureZero is added as an offset to the computed volume.
            return volume + this.TankMeasureZero;
        }

        /// <summary>Calculates the tank volume when the occupying tank is of the differential vertical pressure sort, than employs gauge measurement.</summary>
        /// <param name="value">The measure that will be used to calculate the volume.</param>
        /// <returns>The volume of the tank.</returns>
        private double? CalculateDifferentialVertical(double value)
        {
            // At least one of TankMeasureMin or TankModelMin is required, because the scale below
            // falls back to TankModelMin.
            if (!this.Depth.HasValue || !this.TankMeasureZero.HasValue || (!this.TankMeasureMin.HasValue && !this.TankModelMin.HasValue))
            {
                return null;
            }

            double tankVolumeGallons;
            if (TankGeometry.DifferentialVertical == this.Geometry)
            {
                if (!this.Width.HasValue)
                {
                    return null;
                }

                tankVolumeGallons = (this.Depth.Value * this.Width.Value) / CubicInchesPerGallon;
            }
            else
            {
                // 0.785398… is π/4, so this is the circular area per inch of height, in gallons.
                // For example, D = 24 gives 452.4 / 231 ≈ 1.96 gallons per inch.
                tankVolumeGallons = (0.7853981633974483 * this.Depth.Value * this.Depth.Value) / CubicInchesPerGallon;
            }

            double tankMeasureZero = this.TankMeasureZero.Value;
            // A zero TankMeasureZero is replaced by a value derived from UsDensity. Without a
            // density, the result is null.
            if (0.0 == tankMeasureZero)
            {
                if (!this.UsDensity.HasValue)
                {
                    return null;
                }

                tankMeasureZero = this.UsDensity.Value / LitersPerGallon / PoundsPerKilogram;
            }

            double gaugeMax = (this.ProbeMeasureMax * 27.68 / tankMeasureZero) * tankVolumeGallons;
            // This is null whenever TankMeasureMin is null, and the ?? then uses TankModelMin.
            double? gaugeVolumeScale = gaugeMax + this.TankMeasureMin;
            double tankMeasDisplayHeight = gaugeVolumeScale ?? this.TankModelMin.Value;
            // Scales the 4–20 mA signal onto the display height. For example, 12 mA gives half of
            // tankMeasDisplayHeight. Readings below 4 mA give negative results.
            return ((value - MilliampMin) * tankMeasDisplayHeight) / MilliampRange;
        }

        /// <summary>Calculates the tank volume when the occupying tank is of the loadcell measurement sort.</summary>
        /// <param name="value">The measure that will be used to calculate the volume.</param>
        /// <returns>The volume of the tank.</returns>
        private double? CalculateLoadCell(double value)
        {
            if (!this.TankMeasureZero.HasValue || !this.UsDensity.HasValue)
            {
                return null;
            }
            
            // Maps 4–20 mA onto the probe span without adding ProbeMeasureMin. For example, span
            // 0..1000 and 12 mA give 500, before the tare is subtracted and the result is divided
            // by density.
            double measure = ((value - MilliampMin) * (this.ProbeMeasureMax - this.ProbeMeasureMin)) / MilliampRange;
            return (measure - this.TankMeasureZero.Value) / this.UsDensity.Value;
        }

        /// <summary>Calculates the tank volume when the occupying tank consists of a wireless tank.</summary>
        /// <param name="value">The measure that will be used to calculate the volume.</param>
        /// <returns>The volume of the tank.</returns>
        private double? CalculateWireless(double value)
        {
            if (!this.Depth.HasValue || !this.Height.HasValue || !this.TankMeasureZero.HasValue)
            {
                return null;
            }

            // Value is the distance from the probe. Height plus coupling distance minus value is
            // the content height, and dividing it by 231 here makes the volume below come out in
            // gallons.
            double h = ((this.Height.Value + this.CouplingDistance) - value) / CubicInchesPerGallon;
            double volume;
            // ShowWidth chooses between a rectangular cross-section (depth × width) and a circular
            // one with diameter Depth.
            if (this.ShowWidth)
            {
                if (!this.Width.HasValue)
                {
                    return null;
                }

                volume = this.Depth.Value * this.Width.Value * h;
            }
            else
            {
                volume = 0.7853981633974483 * this.Depth.Value * this.Depth.Value * h;
            }

            volume += this.TankMeasureZero.Value;
            return volume;
        }

        /// <summary>Performs calculations for tank volume based on tank usage type, measurement io returned value and tank measure minimum and maximum.</summary>
        /// <param name="value">The measure that will be used to calculate the volume.</param>
        /// <returns>The volume of the tank.</returns>
        private double? CalculateOther(double value)
        {
            // The method returns null whenever HasTankMinMaxZero is false. The Value reads below
            // depend on that check.
            if (!this.HasTankMinMaxZero)
            {
                return null;
            }

            // Linear chart scaling. For example, with min 0, max 1600 and 12 mA, the result is 800
            // plus TankMeasureZero.
            return (((this.TankMeasureMax.Value - this.TankMeasureMin.Value) / MilliampRange) * (value - MilliampMin)) + this.TankMeasureMin.Value + this.TankMeasureZero.Value;
        }
    }
}
