/*
 * Control methods coded 0 to 11, with display text in Description attributes; None is the zero
 * default, while Unknown sits last at 11.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Limits
{
    public enum ControlMethodType
    {
        #region Control Method
        [Description("None")]
        None = 0,
        [Description("Monitor")]
        Monitor = 1,
        [Description("On/Off")]
        OnOff = 2,
        [Description("Slave")]
        Slave = 3,
        [Description("Timer")]
        Timer = 4,
        [Description("Liquid")]
        Liquid = 5,
        [Description("Solid")]
        Solid = 6,
        /// <summary>
        /// Member names put the number after the word, as in Bio3D, while the display text leads
        /// with it, as in "3D Bio".
        /// </summary>
        [Description("3D Bio")]
        Bio3D = 7,
        [Description("ORP")]
        ORP = 8,
        [Description("3D Bio-Shock")]
        Bio3DShock = 9,
        [Description("3D Scale")]
        Scale3D = 10,
        [Description("Unknown")]
        Unknown = 11,
        #endregion
    }
}
