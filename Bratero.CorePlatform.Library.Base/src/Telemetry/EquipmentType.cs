/*
 * Numbers equipment models from 0 to 36 without gaps. Members with a Description carry a
 * hyphenated display label such as Conduit-200, while the rest, including 30, show only their
 * name. Numbers differ from DataSourceType for shared names; BrateroDataCollector, for example, is
 * 11 here but 30 there.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    public enum EquipmentType
    {
        Unknown = 0,

        Obc = 1,

        Nxc = 2,

        Ngc = 3,

        Spartan = 4,

        DigiNGG = 5,
        
        DigiN2G2 = 6,

        SIM = 7,

        DigiIX20 = 8,

        [Description("Conduit-200")]
        Conduit200 = 9,

        /// <summary>
        /// AIO has no label, so its displayed text is the bare name.
        /// </summary>
        AIO = 10,

        BrateroDataCollector = 11,

        [Description("BR-C70")]
        BRC70 = 12,

        [Description("BR-OTH")]
        BROTH = 13,

        [Description("SIEM-S712")]
        SIEMS712 = 14,

        [Description("SIEM-S715")]
        SIEMS715 = 15,

        [Description("SIEM-OTH")]
        SIEMOTH = 16,

        [Description("AB-CompactLogix")]
        ABCompactLogix = 17,

        [Description("AB-ControlLogix")]
        ControlLogix = 18,

        [Description("AB-Micro850")]
        ABMicro850 = 19,

        [Description("AB-OTH")]
        ABOTH = 20,

        [Description("MITSB-OTH")]
        MITSBOTH = 21,

        [Description("BCKOF-OTH")]
        BCKOFOTH = 22,

        [Description("UNITRO-OTH")]
        UNITROOTH = 23,

        [Description("PLC-OTH")]
        PLCOTH = 24,

        [Description("ONL-CL210")]
        ONLCL210 = 25,

        [Description("ONL-ML100")]
        ONLML100 = 26,

        [Description("ONL-P100")]
        ONLP100 = 27,

        [Description("ONL-HX500")]
        ONLHX500 = 28,

        [Description("ONL-OTH")]
        ONLOTH = 29,

        DELL = 30,

        [Description("DELL-OTH")]
        DELLOTH = 31,

        [Description("QMAX-QDSP")]
        QMAXQDSP = 32,

        [Description("QMAX-OTH")]
        QMAXOTH = 33,

        [Description("IPC-OTH")]
        IPCOTH = 34,

        [Description("Conduit-300")]
        Conduit300 = 35,

        /// <summary>
        /// Dragonfly, 36, is the highest value and has no label; the trailing comma lets a member
        /// follow without editing this line.
        /// </summary>
        Dragonfly = 36,
    }
}
