/*
 * Settings read by StirredTankReactorModel: degasification removals, pH product and setpoint,
 * residual ferric iron and FePO4 precipitation entries. pHSetpoint, CO2Removal and WaterLoss can
 * also be changed by control loops.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Core;
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.StirredTankReactor
{
    public class StirredTankReactorParameters
    {
        public Percentage CO2Removal { get; set; }
        public Length ImpellerDiameter { get; set; }
        public Frequency ImpellerSpeed { get; set; }
        public int NumberOfImpellers { get; set; }
        public string pHProductName { get; set; }
        public double pHSetpoint { get; set; }

        /// <summary>
        /// A value of zero makes the model keep 2 percent of the feed Fe3 instead.
        /// </summary>
        public FerricIron ResidualFe3InOutput { get; set; }

        public IEnumerable<PrecipitationParameters> SpeciesToPrecipitate { get; set; }

        public ImpellerTypes TypeOfImpeller { get; set; }

        public Percentage WaterLoss { get; set; }
    }
}
