/*
 * Each channel kind's Description holds a name pattern of the form Entity:changed:*, where the
 * trailing * as a Redis glob matches any suffix; the numbers 0–3 only identify the kind.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Redis
{
    public enum RedisChannelType
    {
        [Description("SensorScales:changed:*")]
        SensorScaleChannel = 0,

        [Description("MeasureInstances:changed:*")]
        MeasureInstanceChannel = 1,

        [Description("ActiveMappedMeasureInstances:changed:*")]
        ActiveMappedMeasureInstanceChannel =2,

        [Description("ActiveMappedPortMeasureInstances:changed:*")]
        ActiveMappedPortMeasureInstanceChannel = 3
    }
}
