/*
 * Lists the items a reader may look for. Members have no explicit values, so they count up from 0
 * (Subject) to 22 (header), and inserting one renumbers every member after it.
 */
namespace Bratero.IndustrialPlatform.Library.Base
{
    public enum LookingForRead
    {
        Subject,
        SerialNo,
        ModelNo,
        Customer,
        Data,
        DataReadings,
        Calcs,
        CalcsReadings,
        Logs,
        LogsEntries,
        Done,
        Quit,
        BlankLine,
        Alarms,
        Location,
        System,
        DataSourceName,
        ProbeFirmwareVersion,
        ControllerFirmwareVersion,
        DisplayFirmwareVersion,
        FeederFirmwareVersion,
        DataEmailPeriod,
        header
    }
}
