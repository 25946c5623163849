/*
 * Advisory sources coded 0 to 3; the SSD member displays as "Service Summary Dashboard" through
 * its Description attribute.
 */
using System.ComponentModel;
namespace Bratero.CorePlatform.Library.Base.Notifications
{
    public enum AdvisorySource
    {
        [Description("WSI")]
        WSI = 0,
        [Description("CDM")]
        CDM = 1,
        [Description("Service Summary Dashboard")]
        SSD = 2,
        [Description("ManualEquipment")]
        ManualEquipment = 3
    }
}
