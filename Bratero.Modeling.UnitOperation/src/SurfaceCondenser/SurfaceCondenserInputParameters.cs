/*
 * Carries the settings for one surface condenser calculation. These are the design-point figures
 * (duty, steam flow, back pressure, cooling-water inlet temperature and flow, DesignCF), the
 * actual back pressure and cooling-water outlet pressure, and the tube geometry, metallurgy and
 * wall gauge. It also holds the identifiers of the four connected streams. Every property is
 * freely settable, and nothing here checks the values.
 */
using Bratero.Modeling.Data.Entity;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SurfaceCondenser
{
    public class SurfaceCondenserInputParameters
    {
        public Pressure ActualBackPressure { get; set; }
        public Pressure CoolingWaterOutPressure { get; set; }
        public string CoolingWaterInStreamId { get; set; }
        public string CoolingWaterOutStreamId { get; set; }
        public Percentage DesignCF { get; set; }
        public Power DesignDuty { get; set; }
        public MassRate DesignSteamFlow { get; set; }
        public Pressure DesignBackPressure { get; set; }
        public Temperature DesignCoolingWaterTemperatureIn { get; set; }
        public VolumeRate DesignWaterFlow { get; set; }
        public int NumberOfPasses { get; set; }
        public int NumberOfUnpluggedTubes { get; set; }
        public string SteamInStreamId { get; set; }
        public string CondensateOutStreamId { get; set; }
        public Length TubeOD { get; set; }
        public Length TubeEffectiveLength { get; set; }
        public TubeMetallurgy TubeMetallurgy { get; set; }
        public BWG TubeWallGauge { get; set; }
    }
}
