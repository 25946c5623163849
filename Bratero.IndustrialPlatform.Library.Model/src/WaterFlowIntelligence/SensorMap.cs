/*
 * Flattens one sensor row into a single object covering the asset and its port, group, subgroup
 * and system, the measurement instance, the alarm limits, the scaling settings and the latest
 * reading. Fields are grouped by prefix, and nullable types mark the parts a row may lack. The
 * large constructor fills everything except the device time, the current reading and the flow
 * totals. The caller sets those afterwards.
 */
using System;

#nullable enable

namespace Bratero.IndustrialPlatform.Library.Model.WaterFlowIntelligence
{
    public class SensorMap
    {
        /// <summary>
        /// AssetCpId and AssetIsMapped are non-nullable and default to 0 and false. The port,
        /// group, subgroup and system ids are nullable and may be absent.
        /// </summary>
        public long AssetCpId { get; set; }
        public string AssetName { get; set; }
        public bool AssetIsMapped { get; set; }
        public int? AssetStatusTypeId { get; set; }

        /// <summary>
        /// Port fields hold both the type ids and their display names. The constructor sets all six
        /// from separate arguments, so ids and names are never checked against each other.
        /// </summary>
        public long? PortCpId { get; set; }
        public string PortName { get; set; }
        public int? PortTypeId { get; set; }
        public int? PortSubTypeId { get; set; }
        public string PortTypeName { get; set; }
        public string PortSubTypeName { get; set; }

        public long? GroupCpId { get; set; }
        public string GroupName { get; set; }
        public bool? GroupIsMapped { get; set; }

        public long? SubGroupCpId { get; set; }
        public string SubGroupName { get; set; }
        public bool? SubGroupIsMapped { get; set; }

        public long? SystemCpId { get; set; }
        public string SystemName { get; set; }
        public bool? SystemIsMapped { get; set; }

        public long? FromMeasurementInstanceId { get; set; }
        public long? ToMeasurementInstanceId { get; set; }
        public long? MeasurementId { get; set; }
        public string MeasurementName { get; set; }


        /// <summary>
        /// StuiTypeId, InstanceId and FromInstanceId are short, so they cannot hold values outside
        /// -32768 to 32767.
        /// </summary>
        public int? StuiId { get; set; }
        public short? StuiTypeId { get; set; }
        public short? InstanceId { get; set; }
        public short? FromInstanceId { get; set; }

        public long? FromContextPointId { get; set; }
        public string FromContextPointName { get; set; }
        public string FromIncomingInstance { get; set; }



        /// <summary>
        /// No constructor here sets DeviceCurrentTime, so it stays null until assigned.
        /// </summary>
        public DateTime? DeviceCurrentTime { get; set; }
        public string DeviceMsWindows { get; set; }

        public long? MeasurementInstanceScaleId { get; set; }
        public long? UnitUsageSubUnitId { get; set; }
        public string SubUnit { get; set; }
        public DateTime? ScaleStartDate { get; set; }
        public DateTime? ScaleEndDate { get; set; }
        public double? ScaleLowValue { get; set; }
        public double? ScaleHighValue { get; set; }
        public double? ScaleInputMin { get; set; }
        public double? ScaleInputMax { get; set; }
        public double? ScaleOffset { get; set; }
        /// <summary>
        /// IsScaled is non-nullable and is false after the parameterless constructor, whether or
        /// not any scale values are present.
        /// </summary>
        public bool IsScaled { get; set; }

        public long? AlarmMeasurementInstanceId { get; set; }
        public long? AlarmMeasurementId { get; set; }
        public bool? AlarmIsEnabled { get; set; }
        /// <summary>
        /// The four limits are filled from differently named constructor arguments. The failsafe
        /// arguments go to the critical limits and the alert arguments go to the plain limits.
        /// </summary>
        public double? LowLimit { get; set; }
        public double? CriticalLowLimit { get; set; }
        public double? HighLimit { get; set; }
        public double? CriticalHighLimit { get; set; }
        public double? Timespan { get; set; }

        /// <summary>
        /// The current reading, flow rate, volume and unit symbol are filled only by assignment
        /// after construction.
        /// </summary>
        public double? CurrentReadingValue { get; set; }
        public DateTime? CurrentReadingMeasureDate { get; set; }
        public DateTime? CurrentReadingEarliestDate { get; set; }

        public double? AvarageFlowRate { get; set; }
        public double? TotalVolume { get; set; }
        /// <summary>
        /// In the enabled nullable context, VolumeUnitSymbol is the only string marked nullable.
        /// The other strings are declared non-nullable, yet the parameterless constructor leaves
        /// them null.
        /// </summary>
        public string? VolumeUnitSymbol { get; set; }

        public SensorMap()
        { }
        /// <summary>
        /// Takes fifty positional arguments, so callers must keep this exact order. measurementName
        /// comes after fromInstanceId rather than next to measurementId, and deviceMsWindows comes
        /// last.
        /// </summary>
        public SensorMap(long assetCpId, string assetName, bool assetIsMapped, int assetStatusTypeId, long? portCpId, string portName,
            int? portTypeId, int? portSubTypeId, string portTypeName, string portSubTypeName, long? groupCpId, string groupName, bool? groupIsMapped, long? subGroupCpId, string subGroupName, bool? subGroupIsMapped, long? systemCpId, string systemName,
            bool? systemIsMapped, long? fromMeasurementInstanceId, long? toMeasurementInstanceId, long? measurementId, int? stuiId, short? stuiTypeId, short? instanceId, short? fromInstanceId, string measurementName, long? fromContextPointId, string fromContextPointName, string fromIncomingInstance, long? alarmMeasurementInstanceId, long? alarmMeasurementId, bool? alarmIsEnabled, double? limitLowFailsafe, double? limitLowAlert, double? limitHighAlert, double? limitHighFailsafe, double? timeSpan, long? measurementInstanceScaleId, long? unitUsageSubUnitId, string subUnit, DateTime? scaleStartDate, DateTime? scaleEndDate, double? scaleLowValue, double? scaleHighValue, double? scaleInputMin, double? scaleInputMax, double? scaleOffset, bool isScaled, string deviceMsWindows)
        {
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetIsMapped = assetIsMapped;
            // assetStatusTypeId arrives as a plain int, so rows built through this constructor
            // never have a null status, even though the property allows one.
            AssetStatusTypeId = assetStatusTypeId;

            PortCpId = portCpId;
            PortName = portName;
            PortTypeId = portTypeId;
            PortSubTypeId = portSubTypeId;
            PortTypeName = portTypeName;
            PortSubTypeName = portSubTypeName;

            GroupCpId = groupCpId;
            GroupName = groupName;
            GroupIsMapped = groupIsMapped;

            SubGroupCpId = subGroupCpId;
            SubGroupName = subGroupName;
            SubGroupIsMapped = subGroupIsMapped;

            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemIsMapped = systemIsMapped;

            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            InstanceId = instanceId;
            FromInstanceId = fromInstanceId;
            MeasurementName = measurementName;

            FromContextPointId = fromContextPointId;
            FromContextPointName = fromContextPointName;
            FromIncomingInstance = fromIncomingInstance;

            AlarmMeasurementInstanceId = alarmMeasurementInstanceId;
            AlarmMeasurementId = alarmMeasurementId;
            AlarmIsEnabled = alarmIsEnabled;
            // Example: passing 1, 2, 8 and 9 as the four limit arguments gives CriticalLowLimit 1,
            // LowLimit 2, HighLimit 8 and CriticalHighLimit 9.
            CriticalLowLimit = limitLowFailsafe;
            LowLimit = limitLowAlert;
            HighLimit = limitHighAlert;
            CriticalHighLimit = limitHighFailsafe;
            Timespan = timeSpan;

            MeasurementInstanceScaleId = measurementInstanceScaleId;
            UnitUsageSubUnitId = unitUsageSubUnitId;
            SubUnit = subUnit;
            ScaleStartDate = scaleStartDate;
            ScaleEndDate = scaleEndDate;
            ScaleLowValue = scaleLowValue;
            ScaleHighValue = scaleHighValue;
            ScaleInputMin = scaleInputMin;
            ScaleInputMax = scaleInputMax;
            ScaleOffset = scaleOffset;
            IsScaled = isScaled;
            DeviceMsWindows = deviceMsWindows;
        }
    }
}
