/*
 * Carries the inputs of one flash tank scenario as a value type: the scenario, blowdown and steam
 * identifiers, plus pressure, energy loss rate and steam quality, all set only by the constructor.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.FlashTank
{
    public struct FlashTankParameters
    {
        public string ScenarioID { get; private set; }
        public string BlowdownId { get; private set; }
        public string SteamId { get; private set; }
        public Pressure Pressure { get; private set; }
        public Percentage EnergyLossRate { get; private set; }
        public Percentage SteamQuality { get; private set; }
        /// <summary>
        /// Raw doubles are wrapped in unit types here: pressure is read as pascals, and both rates
        /// are read in the ratio subunit rather than as percent values.
        /// </summary>
        public FlashTankParameters(string scenarioID, string blowdownId, string steamId, double pressure, double energyLossRate, double steamQuality)
        {
            this.ScenarioID = scenarioID;
            this.BlowdownId = blowdownId;
            this.SteamId = steamId;
            this.Pressure = new Pressure(pressure, Pressure.Subunit.pascal);
            this.EnergyLossRate = new Percentage(energyLossRate, Percentage.Subunit.ratio);
            this.SteamQuality = new Percentage(steamQuality, Percentage.Subunit.ratio);
        }
    }
}
