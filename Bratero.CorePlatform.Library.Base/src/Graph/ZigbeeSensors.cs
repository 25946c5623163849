/*
 * Wireless probe IDs 17 and 18, with display text held in Description attributes.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ZigbeeSensors
    {
        [Description("060-TLM200.88 Wireless")]
        ProbeId1 = 17,
        [Description("060-TLM205.88 Wireless")]
        ProbeId2 = 18
    }
}
