/*
 * Holds the inputs that Solve and the control loops use. ChillerCoolingLoad scales the cooling
 * load into the heat added to the outlet stream. Design is the reference ratio for EnergyLoss, and
 * the other values set compressor power and cooling load.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.CentrifugalChiller
{
    public class CentrifugalChillerParameters
    {
        public PowerEfficiency ChillerCoolingLoad { get; set; }
        public Temperature ChilledWaterInletTemperature { get; set; }
        public Temperature ChilledWaterOutletTemperature { get; set; }
        public ElectricPotentialDifference CompressorVoltage { get; set; }
        public ElectricCurrent CompressorCurrent { get; set; }
        public PowerEfficiency Design { get; set; }
        public VolumeRate ChilledWaterRate { get; set; }

        /// <summary>
        /// Each double is wrapped with the single-argument constructor of its quantity type; note
        /// that the chilled-water inlet temperature comes before the outlet in the argument list.
        /// </summary>
        public CentrifugalChillerParameters(double chillerCoolingLoad, double chilledWaterInletTemperature, double chilledWaterOutletTemperature, double compressorVoltage, double compressorCurrent, double design, double chilledWaterRate)
        {
            ChillerCoolingLoad =new PowerEfficiency(chillerCoolingLoad);
            ChilledWaterOutletTemperature= new Temperature(chilledWaterOutletTemperature);
            ChilledWaterInletTemperature= new Temperature(chilledWaterInletTemperature);
            CompressorVoltage= new ElectricPotentialDifference(compressorVoltage);
            CompressorCurrent= new ElectricCurrent(compressorCurrent);
            Design= new PowerEfficiency(design);
            ChilledWaterRate= new VolumeRate(chilledWaterRate);
        }

        /// <summary>
        /// Leaves every property at its default, so callers must set them all before Solve reads
        /// them.
        /// </summary>
        public CentrifugalChillerParameters() { }
    }
    
    
}
