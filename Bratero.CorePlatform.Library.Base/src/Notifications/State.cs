/*
 * Seven states numbered 0 to 6 mix tri-state selection values (False, True, PartiallySelected), On
 * and Off, NotAccessible and Acknowledged; an unset value reads as False.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Notifications
{
    public enum State
    {
        [Description("False")]
        False = 0,
  
        [Description("True")]
        True = 1,

        [Description("Partially Selected")]
        PartiallySelected = 2,

        [Description("Not Accessible")]
        NotAccessible = 3,

        [Description("ON")]
        On = 4,

        [Description("OFF")]
        Off = 5,

        [Description("Acknowledged")]
        Acknowledged = 6
    }
}
