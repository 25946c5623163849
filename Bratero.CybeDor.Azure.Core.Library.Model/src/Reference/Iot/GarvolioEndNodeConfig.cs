/*
 * Holds one end node's settings as a ReferenceBase document and turns pending user changes into
 * commands. Plain fields identify the node, while each ConfigurationData property pairs a
 * ConfigValue with a UserValue and a UserId. GetEndNodeConfigSubCommand and UpdateConfigDataUserID
 * each walk every CgwConfigurationType value and use a switch to reach the matching property. Both
 * apply the same test: the pair is present, its two values differ as text, and UserId is already
 * set. The first emits one subcommand carrying the UserValue for each setting that passes; the
 * second stamps a given user id on those same settings and returns the instance.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot
{
    #region Using Directives
    using System;
    using System.Collections.Generic;

    using Bratero.CybeDor.Azure.Core.Library.Base.Reference.Iot;
    using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
    using Bratero.CybeDor.Azure.Core.Library.Model.Iot;
    #endregion

    /// <summary>
    /// Settings document for one end node, stored under the "GarvolioEndNode" id prefix; most
    /// settings pair the value the node reports with a value a user requested.
    /// </summary>
    public class GarvolioEndNodeConfig : ReferenceBase
    {
        /// <summary>
        /// Document type, version and id prefix override ReferenceBase members. The type string and
        /// prefix differ from those of CommonGatewayConfig, so the two document kinds are kept
        /// apart.
        /// </summary>
        protected override string DefaultDocumentType => "Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot.GarvolioEndNodeConfig";

        protected override string DefaultVersion => "1.0.0.0";

        protected override string IdPrefix => "GarvolioEndNode";

        /// <summary>
        /// CommissionedSensorId through WirelessSensorType are single values, not ConfigurationData
        /// pairs, so neither command building nor user stamping ever looks at them.
        /// </summary>
        public int CommissionedSensorId { get; set; }

        public CgwSensorType SensorTypeId { get; set; }

        public string MacAddress { get; set; }

        public string DeviceId { get; set; }

        public CgwPacketFormatType PacketFormatId { get; set; }

        public CgwWirelessSensorType WirelessSensorType { get; set; }

        /// <summary>
        /// From here on most settings are ConfigurationData pairs. Only those with a matching case
        /// in both switches below take part in command building and user stamping.
        /// </summary>
        public ConfigurationData<float> BatteryVoltage { get; set; }

        public ConfigurationData<CgwSensorType> DeviceType { get; set; }

        public ConfigurationData<int> TransmitInterval { get; set; }

        public ConfigurationData<int> ConfigurationInterval { get; set; }

        public ConfigurationData<bool> EventConfirmMode { get; set; }

        public ConfigurationData<bool> HeartbeatConfirmedMode { get; set; }

        public ConfigurationData<int> NoOfRetries { get; set; }

        public ConfigurationData<int> LoraClassDevices { get; set; }

        public ConfigurationData<int> NoOfEventsToTriggerSend { get; set; }

        public ConfigurationData<string> SerialNumber { get; set; }

        public ConfigurationData<float> LoraSpreadFactor { get; set; }

        public ConfigurationData<float> LoraPowerLevel { get; set; }

        public ConfigurationData<float> LoraJoinTimeout { get; set; }

        public ConfigurationData<bool> FactoryConfigStatus { get; set; }

        public ConfigurationData<string> FirmwareVersion { get; set; }

        public ConfigurationData<int> PowerSource { get; set; }

        public ConfigurationData<int> DataCollectionInterval { get; set; }

        public ConfigurationData<float> NoOfAdctoAvg { get; set; }

        public ConfigurationData<int> LcdBacklitTimeout { get; set; }

        public ConfigurationData<int> DefaultScreenTimeout { get; set; }

        public ConfigurationData<CgwRtdType> RtdType { get; set; }

        public ConfigurationData<float> RtdOffset { get; set; }

        public ConfigurationData<float> RtdScale { get; set; }

        public ConfigurationData<float> RtdReading { get; set; }

        public ConfigurationData<float> VoltageThreshold { get; set; }

        /// <summary>
        /// BoardTemperature has no case in either switch below, so it never yields a subcommand and
        /// UpdateConfigDataUserID never changes its UserId.
        /// </summary>
        public ConfigurationData<float> BoardTemperature { get; set; }

        public ConfigurationData<float> BoardTemperatureOffset { get; set; }

        public ConfigurationData<string> AssetName { get; set; }

        public ConfigurationData<string> LcdTemperatureUnit { get; set; }

        public ConfigurationData<bool> ExternalAntenna { get; set; }

        public ConfigurationData<bool> BoardTempIsMeasurement { get; set; }

        public ConfigurationData<int> LoRaSubband { get; set; }

        public ConfigurationData<bool> RtcTimestamp { get; set; }

        /// <summary>
        /// Channel settings are a list of pairs with no switch case. GetEndNodeConfigSubCommand
        /// emits no commands for them, and UpdateConfigDataUserID leaves their UserId values
        /// untouched.
        /// </summary>
        public List<ConfigurationData<CgwChannelConfigType>> ChannelConfigs { get; set; }

        public string TransactionId { get; set; }

        public DateTime DateTimeUtc { get; set; }

        public DateTime DateTimeLocal { get; set; }

        public DataSourceType ActualDataSourceTypeId { get; set; }

        /// <summary>
        /// Builds the command list for settings a user has changed. Example: TransmitInterval with
        /// ConfigValue 60, UserValue 300 and UserId 7 yields one subcommand with ConfigType
        /// TransmitInterval and Value "300". If UserValue were also 60, or UserId were null, it
        /// would yield none. When nothing is pending the result is an empty list, never null.
        /// </summary>
        public List<EndNodeConfigSubCommand> GetEndNodeConfigSubCommand()
        {
            var Commands = new List<EndNodeConfigSubCommand>();
            // The loop visits the enum values in the order Enum.GetValues returns them, sorted by
            // underlying value, and that fixes the order of commands in the result. Enum values
            // with no case in the switch add nothing.
            foreach (CgwConfigurationType item in Enum.GetValues(typeof(CgwConfigurationType)))
            {
                // The instance is passed explicitly because the traversal helpers are static.
                TraverseEndNodes(item, this, Commands);
            }

            return Commands;
        }

        /// <summary>
        /// Maps one configuration type to the property of the same name and hands that property to
        /// AddSubCommand, with the same type as the command's ConfigType. This switch is the only
        /// link between the enum and the properties. A property that is added or renamed needs its
        /// case here and in TraverseEndNodesAndSetUserId to keep the two methods covering the same
        /// settings.
        /// </summary>
        private static void TraverseEndNodes(CgwConfigurationType cgwConfigurationType, GarvolioEndNodeConfig GarvolioEndNodeConfig, List<EndNodeConfigSubCommand> subCommands)
        {
            switch (cgwConfigurationType)
            {
                case CgwConfigurationType.BatteryVoltage:
                    AddSubCommand(GarvolioEndNodeConfig.BatteryVoltage, subCommands, CgwConfigurationType.BatteryVoltage);
                    break;
                case CgwConfigurationType.DeviceType:
                    AddSubCommand(GarvolioEndNodeConfig.DeviceType, subCommands, CgwConfigurationType.DeviceType);
                    break;
                case CgwConfigurationType.TransmitInterval:
                    AddSubCommand(GarvolioEndNodeConfig.TransmitInterval, subCommands, CgwConfigurationType.TransmitInterval);
                    break;
                case CgwConfigurationType.ConfigurationInterval:
                    AddSubCommand(GarvolioEndNodeConfig.ConfigurationInterval, subCommands, CgwConfigurationType.ConfigurationInterval);
                    break;
                case CgwConfigurationType.EventConfirmMode:
                    AddSubCommand(GarvolioEndNodeConfig.EventConfirmMode, subCommands, CgwConfigurationType.EventConfirmMode);
                    break;
                case CgwConfigurationType.HeartbeatConfirmedMode:
                    AddSubCommand(GarvolioEndNodeConfig.HeartbeatConfirmedMode, subCommands, CgwConfigurationType.HeartbeatConfirmedMode);
                    break;
                case CgwConfigurationType.NoOfRetries:
                    AddSubCommand(GarvolioEndNodeConfig.NoOfRetries, subCommands, CgwConfigurationType.NoOfRetries);
                    break;
                case CgwConfigurationType.LoraClassDevices:
                    AddSubCommand(GarvolioEndNodeConfig.LoraClassDevices, subCommands, CgwConfigurationType.LoraClassDevices);
                    break;
                case CgwConfigurationType.NoOfEventsToTriggerSend:
                    AddSubCommand(GarvolioEndNodeConfig.NoOfEventsToTriggerSend, subCommands, CgwConfigurationType.NoOfEventsToTriggerSend);
                    break;
                case CgwConfigurationType.SerialNumber:
                    AddSubCommand(GarvolioEndNodeConfig.SerialNumber, subCommands, CgwConfigurationType.SerialNumber);
                    break;
                case CgwConfigurationType.LoraSpreadFactor:
                    AddSubCommand(GarvolioEndNodeConfig.LoraSpreadFactor, subCommands, CgwConfigurationType.LoraSpreadFactor);
                    break;
                case CgwConfigurationType.LoraPowerLevel:
                    AddSubCommand(GarvolioEndNodeConfig.LoraPowerLevel, subCommands, CgwConfigurationType.LoraPowerLevel);
                    break;
                case CgwConfigurationType.LoraJoinTimeout:
                    AddSubCommand(GarvolioEndNodeConfig.LoraJoinTimeout, subCommands, CgwConfigurationType.LoraJoinTimeout);
                    break;
                case CgwConfigurationType.FactoryConfigStatus:
                    AddSubCommand(GarvolioEndNodeConfig.FactoryConfigStatus, subCommands, CgwConfigurationType.FactoryConfigStatus);
                    break;
                case CgwConfigurationType.FirmwareVersion:
                    AddSubCommand(GarvolioEndNodeConfig.FirmwareVersion, subCommands, CgwConfigurationType.FirmwareVersion);
                    break;
                case CgwConfigurationType.PowerSource:
                    AddSubCommand(GarvolioEndNodeConfig.PowerSource, subCommands, CgwConfigurationType.PowerSource);
                    break;
                case CgwConfigurationType.DataCollectionInterval:
                    AddSubCommand(GarvolioEndNodeConfig.DataCollectionInterval, subCommands, CgwConfigurationType.DataCollectionInterval);
                    break;
                case CgwConfigurationType.NoOfAdctoAvg:
                    AddSubCommand(GarvolioEndNodeConfig.NoOfAdctoAvg, subCommands, CgwConfigurationType.NoOfAdctoAvg);
                    break;
                case CgwConfigurationType.LcdBacklitTimeout:
                    AddSubCommand(GarvolioEndNodeConfig.LcdBacklitTimeout, subCommands, CgwConfigurationType.LcdBacklitTimeout);
                    break;
                case CgwConfigurationType.DefaultScreenTimeout:
                    AddSubCommand(GarvolioEndNodeConfig.DefaultScreenTimeout, subCommands, CgwConfigurationType.DefaultScreenTimeout);
                    break;
                case CgwConfigurationType.RtdType:
                    AddSubCommand(GarvolioEndNodeConfig.RtdType, subCommands, CgwConfigurationType.RtdType);
                    break;
                case CgwConfigurationType.RtdOffset:
                    AddSubCommand(GarvolioEndNodeConfig.RtdOffset, subCommands, CgwConfigurationType.RtdOffset);
                    break;
                case CgwConfigurationType.RtdScale:
                    AddSubCommand(GarvolioEndNodeConfig.RtdScale, subCommands, CgwConfigurationType.RtdScale);
                    break;
                case CgwConfigurationType.RtdReading:
                    AddSubCommand(GarvolioEndNodeConfig.RtdReading, subCommands, CgwConfigurationType.RtdReading);
                    break;
                case CgwConfigurationType.VoltageThreshold:
                    AddSubCommand(GarvolioEndNodeConfig.VoltageThreshold, subCommands, CgwConfigurationType.VoltageThreshold);
                    break;
                case CgwConfigurationType.BoardTemperatureOffset:
                    AddSubCommand(GarvolioEndNodeConfig.BoardTemperatureOffset, subCommands, CgwConfigurationType.BoardTemperatureOffset);
                    break;
                case CgwConfigurationType.AssetName:
                    AddSubCommand(GarvolioEndNodeConfig.AssetName, subCommands, CgwConfigurationType.AssetName);
                    break;
                case CgwConfigurationType.LcdTemperatureUnit:
                    AddSubCommand(GarvolioEndNodeConfig.LcdTemperatureUnit, subCommands, CgwConfigurationType.LcdTemperatureUnit);
                    break;
                case CgwConfigurationType.ExternalAntenna:
                    AddSubCommand(GarvolioEndNodeConfig.ExternalAntenna, subCommands, CgwConfigurationType.ExternalAntenna);
                    break;
                case CgwConfigurationType.BoardTempIsMeasurement:
                    AddSubCommand(GarvolioEndNodeConfig.BoardTempIsMeasurement, subCommands, CgwConfigurationType.BoardTempIsMeasurement);
                    break;
                case CgwConfigurationType.LoRaSubband:
                    AddSubCommand(GarvolioEndNodeConfig.LoRaSubband, subCommands, CgwConfigurationType.LoRaSubband);
                    break;
                case CgwConfigurationType.RtcTimestamp:
                    AddSubCommand(GarvolioEndNodeConfig.RtcTimestamp, subCommands, CgwConfigurationType.RtcTimestamp);
                    break;
                // Any enum value without a case, including one added later, is skipped without an
                // error.
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds at most one subcommand per call, and only when all three nested checks pass.
        /// Because every value is reduced to text, the one generic helper serves float, int, bool,
        /// string and enum settings alike.
        /// </summary>
        private static void AddSubCommand<T>(ConfigurationData<T> ConfigurationData, List<EndNodeConfigSubCommand> subCommands, CgwConfigurationType cgwConfigurationType)
        {
            // A setting absent from the document (a null pair) is treated as having nothing
            // pending.
            if (ConfigurationData != null)
            {
                // The comparison works on Convert.ToString text, not on equality of T. A bool pair
                // of true and false compares "True" with "False" and counts as changed, while two
                // null strings compare equal and count as unchanged. Numbers on both sides are
                // formatted the same way within one process, so equal values produce equal text.
                if (Convert.ToString(ConfigurationData.ConfigValue) != Convert.ToString(ConfigurationData.UserValue))
                {
                    // A differing pair without a UserId is not sent, so a change counts as a user
                    // request only while UserId is set. UpdateConfigDataUserID uses the same rule.
                    if (ConfigurationData.UserId != null)
                    {
                        EndNodeConfigSubCommand endNodeConfigSubCommand = new EndNodeConfigSubCommand();
                        endNodeConfigSubCommand.ConfigType = cgwConfigurationType;
                        // The command carries the requested value as text, in the same
                        // Convert.ToString form used for the comparison. An enum setting such as
                        // RtdType is therefore sent by its member name, not its number.
                        endNodeConfigSubCommand.Value = Convert.ToString(ConfigurationData.UserValue);
                        subCommands.Add(endNodeConfigSubCommand);
                    }
                }
            }
        }

        /// <summary>
        /// Stamps userId on every setting that has a pending user request, then returns this same
        /// instance so the call can be chained. The settings it changes are exactly those for which
        /// GetEndNodeConfigSubCommand would emit commands.
        /// </summary>
        public GarvolioEndNodeConfig UpdateConfigDataUserID(long userId)
        {
            // This is the same enum walk as in GetEndNodeConfigSubCommand, so both methods reach
            // the same set of properties.
            foreach (CgwConfigurationType item in Enum.GetValues(typeof(CgwConfigurationType)))
            {
                TraverseEndNodesAndSetUserId(item, this, userId);
            }

            // The method changes the object in place, so the returned reference is the caller's
            // own instance and not a copy.
            return this;
        }

        /// <summary>
        /// Routes one configuration type to its property and calls SetUserId. Its cases mirror
        /// TraverseEndNodes one for one, and a case missing from either switch would make the two
        /// methods cover different settings.
        /// </summary>
        private static void TraverseEndNodesAndSetUserId(CgwConfigurationType cgwConfigurationType, GarvolioEndNodeConfig GarvolioEndNodeConfig, long userId)
        {
            switch (cgwConfigurationType)
            {
                case CgwConfigurationType.BatteryVoltage:
                    SetUserId(GarvolioEndNodeConfig.BatteryVoltage, userId);
                    break;
                case CgwConfigurationType.DeviceType:
                    SetUserId(GarvolioEndNodeConfig.DeviceType, userId);
                    break;
                case CgwConfigurationType.TransmitInterval:
                    SetUserId(GarvolioEndNodeConfig.TransmitInterval, userId);
                    break;
                case CgwConfigurationType.ConfigurationInterval:
                    SetUserId(GarvolioEndNodeConfig.ConfigurationInterval, userId);
                    break;
                case CgwConfigurationType.EventConfirmMode:
                    SetUserId(GarvolioEndNodeConfig.EventConfirmMode, userId);
                    break;
                case CgwConfigurationType.HeartbeatConfirmedMode:
                    SetUserId(GarvolioEndNodeConfig.HeartbeatConfirmedMode, userId);
                    break;
                case CgwConfigurationType.NoOfRetries:
                    SetUserId(GarvolioEndNodeConfig.NoOfRetries, userId);
                    break;
                case CgwConfigurationType.LoraClassDevices:
                    SetUserId(GarvolioEndNodeConfig.LoraClassDevices, userId);
                    break;
                case CgwConfigurationType.NoOfEventsToTriggerSend:
                    SetUserId(GarvolioEndNodeConfig.NoOfEventsToTriggerSend, userId);
                    break;
                case CgwConfigurationType.SerialNumber:
                    SetUserId(GarvolioEndNodeConfig.SerialNumber, userId);
                    break;
                case CgwConfigurationType.LoraSpreadFactor:
                    SetUserId(GarvolioEndNodeConfig.LoraSpreadFactor, userId);
                    break;
                case CgwConfigurationType.LoraPowerLevel:
                    SetUserId(GarvolioEndNodeConfig.LoraPowerLevel, userId);
                    break;
                case CgwConfigurationType.LoraJoinTimeout:
                    SetUserId(GarvolioEndNodeConfig.LoraJoinTimeout, userId);
                    break;
                case CgwConfigurationType.FactoryConfigStatus:
                    SetUserId(GarvolioEndNodeConfig.FactoryConfigStatus, userId);
                    break;
                case CgwConfigurationType.FirmwareVersion:
                    SetUserId(GarvolioEndNodeConfig.FirmwareVersion, userId);
                    break;
                case CgwConfigurationType.PowerSource:
                    SetUserId(GarvolioEndNodeConfig.PowerSource, userId);
                    break;
                case CgwConfigurationType.DataCollectionInterval:
                    SetUserId(GarvolioEndNodeConfig.DataCollectionInterval, userId);
                    break;
                case CgwConfigurationType.NoOfAdctoAvg:
                    SetUserId(GarvolioEndNodeConfig.NoOfAdctoAvg, userId);
                    break;
                case CgwConfigurationType.LcdBacklitTimeout:
                    SetUserId(GarvolioEndNodeConfig.LcdBacklitTimeout, userId);
                    break;
                case CgwConfigurationType.DefaultScreenTimeout:
                    SetUserId(GarvolioEndNodeConfig.DefaultScreenTimeout, userId);
                    break;
                case CgwConfigurationType.RtdType:
                    SetUserId(GarvolioEndNodeConfig.RtdType, userId);
                    break;
                case CgwConfigurationType.RtdOffset:
                    SetUserId(GarvolioEndNodeConfig.RtdOffset, userId);
                    break;
                case CgwConfigurationType.RtdScale:
                    SetUserId(GarvolioEndNodeConfig.RtdScale, userId);
                    break;
                case CgwConfigurationType.RtdReading:
                    SetUserId(GarvolioEndNodeConfig.RtdReading, userId);
                    break;
                case CgwConfigurationType.VoltageThreshold:
                    SetUserId(GarvolioEndNodeConfig.VoltageThreshold, userId);
                    break;
                case CgwConfigurationType.BoardTemperatureOffset:
                    SetUserId(GarvolioEndNodeConfig.BoardTemperatureOffset, userId);
                    break;
                case CgwConfigurationType.AssetName:
                    SetUserId(GarvolioEndNodeConfig.AssetName, userId);
                    break;
                case CgwConfigurationType.LcdTemperatureUnit:
                    SetUserId(GarvolioEndNodeConfig.LcdTemperatureUnit, userId);
                    break;
                case CgwConfigurationType.ExternalAntenna:
                    SetUserId(GarvolioEndNodeConfig.ExternalAntenna, userId);
                    break;
                case CgwConfigurationType.BoardTempIsMeasurement:
                    SetUserId(GarvolioEndNodeConfig.BoardTempIsMeasurement, userId);
                    break;
                case CgwConfigurationType.LoRaSubband:
                    SetUserId(GarvolioEndNodeConfig.LoRaSubband, userId);
                    break;
                case CgwConfigurationType.RtcTimestamp:
                    SetUserId(GarvolioEndNodeConfig.RtcTimestamp, userId);
                    break;
                // Unlisted types leave the document unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Overwrites UserId under the same three conditions that AddSubCommand uses. Example:
        /// LoraPowerLevel with ConfigValue 14, UserValue 20 and UserId 3, called with 9, ends with
        /// UserId 9. With UserId null it stays null, and with equal values it keeps 3.
        /// </summary>
        private static void SetUserId<T>(ConfigurationData<T> ConfigurationData, long userId)
        {
            // A missing pair has nothing to stamp.
            if (ConfigurationData != null)
            {
                // Matching text means nothing is pending, so the UserId of such a pair stays as it
                // was, even if it is set.
                if (Convert.ToString(ConfigurationData.ConfigValue) != Convert.ToString(ConfigurationData.UserValue))
                {
                    // Only an existing UserId is replaced, so this method cannot mark a setting as
                    // requested by a user; within this class that happens only by assigning UserId
                    // directly.
                    if (ConfigurationData.UserId != null)
                    {
                        // The new id replaces the old one outright; the previous requester is not
                        // kept anywhere.
                        ConfigurationData.UserId = userId;
                    }
                }
            }
        }
    }
}
