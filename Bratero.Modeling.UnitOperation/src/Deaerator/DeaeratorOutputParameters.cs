/*
 * Holds the results of DeaeratorModel.Solve. ClearOutput creates a new instance at the start of
 * each solve, so OxygenRemoved keeps its default when Solve skips it.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Deaerator
{
    public class DeaeratorOutputParameters
    {
        public Percentage CarbonDioxideRemoved { get; set; }

        public Percentage AlkalinityRemoved { get; set; }

        public Percentage OxygenRemoved { get; set; }

        public Power EnergyLoss { get; set; }
        public Power EnergyBalance { get; set; }
    }
}
