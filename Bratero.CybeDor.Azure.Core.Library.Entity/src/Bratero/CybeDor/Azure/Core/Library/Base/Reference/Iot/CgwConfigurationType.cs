namespace Bratero.CybeDor.Azure.Core.Library.Base.Reference.Iot
{
    /// <summary>
    /// End node setting that a configuration sub-command writes. GarvolioEndNodeConfig walks the
    /// members in declaration order, which is the order of its settings.
    /// </summary>
    public enum CgwConfigurationType
    {
        BatteryVoltage = 1,
        DeviceType = 2,
        TransmitInterval = 3,
        ConfigurationInterval = 4,
        EventConfirmMode = 5,
        HeartbeatConfirmedMode = 6,
        NoOfRetries = 7,
        LoraClassDevices = 8,
        NoOfEventsToTriggerSend = 9,
        SerialNumber = 10,
        LoraSpreadFactor = 11,
        LoraPowerLevel = 12,
        LoraJoinTimeout = 13,
        FactoryConfigStatus = 14,
        FirmwareVersion = 15,
        PowerSource = 16,
        DataCollectionInterval = 17,
        NoOfAdctoAvg = 18,
        LcdBacklitTimeout = 19,
        DefaultScreenTimeout = 20,
        RtdType = 21,
        RtdOffset = 22,
        RtdScale = 23,
        RtdReading = 24,
        VoltageThreshold = 25,
        BoardTemperatureOffset = 26,
        AssetName = 27,
        LcdTemperatureUnit = 28,
        ExternalAntenna = 29,
        BoardTempIsMeasurement = 30,
        LoRaSubband = 31,
        RtcTimestamp = 32
    }
}
