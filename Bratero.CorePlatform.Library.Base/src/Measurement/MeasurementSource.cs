/*
 * Measurement sources with Default at -1, so the zero value of an unset field is Custom, not
 * Default.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Measurement
{
    public enum MeasurementSource
    {
        [Description("Default")]
        Default = -1,
        Custom = 0,
        /// <summary>
        /// Implicit values follow Custom: Meter is 1 and ThirtySevenDegreesC is 13, so inserting a
        /// member shifts every later value.
        /// </summary>
        Meter,
        Velrirel,
        Customer,
        Controller,
        [Description("Rapid Bio Intelligence")]
        RapidBioIntelligence,
        Titration,
        GasChromatography,
        HydrostaticSensor,
        Laser,
        [Description("22 Degrees C")]
        TwentyTwoDegreesC,
        [Description("30 Degrees C")]
        ThirtyDegreesC,
        [Description("36 Degrees C")]
        ThirtySixDegreesC,
        [Description("37 Degrees C")]
        ThirtySevenDegreesC
    }
}
