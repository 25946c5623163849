namespace Bratero.CybeDor.Azure.Core.Library.Base.Telemetry
{
    /// <summary>
    /// Kind of controller. Other to CassadySmallCooling and EnergyCommonPlatform keep the numbers
    /// of the copy in the Envision LiteConfigurator model; the energy controller kinds follow.
    /// </summary>
    public enum ControllerType
    {
        Other = 1,
        Obc,
        Nxc,
        Ngc,
        RedLion,
        PlcBnr,
        PlcSiemens,
        Xbox,
        PlcRockwell,
        CassadyBoiler,
        CassadySmallCooling,
        Controller,
        ZM,
        Esolid,
        Purate,
        NGControllerV2,
        EnergyCommonPlatform = 100
    }
}
