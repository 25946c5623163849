using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ElectricArcFurnace
{
    /// <summary>
    /// Electric Arc Furnace User defined input parameters
    /// </summary>
    public class ElectricArcFurnaceInputParameters
    {
        /// <summary>
        /// The target outlet temperature of the cooling water to the Electrode Cable Arm
        /// </summary>
        public Temperature ElectrodeCableArmCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// The target outlet temperature of the cooling water to the Off Gas
        /// </summary>
        public Temperature OffGasCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// The target outlet temperature of the cooling water to the Roof
        /// </summary>
        public Temperature RoofCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// The target outlet temperature of the cooling water to the Side Wall
        /// </summary>
        public Temperature SideWallCoolingWaterOutletTemperature { get; set; }
        /// <summary>
        /// The target outlet temperature of the cooling water to the Transformer
        /// </summary>
        public Temperature TransformerCoolingWaterOutletTemperature { get; set; }

        /// <summary>
        /// The in-stream Id for cooling water to the Electrode Cable Arm
        /// </summary>
        public string ElectrodeCableArmInStreamId { get; set; }

        /// <summary>
        /// The in-stream Id for cooling water to the Off Gas
        /// </summary>
        public string OffGasInStreamId { get; set; }

        /// <summary>
        /// The in-stream Id for cooling water to the Roof
        /// </summary>
        public string RoofInStreamId { get; set; }

        /// <summary>
        /// The in-stream Id for cooling water to the Side Wall
        /// </summary>
        public string SideWallInStreamId { get; set; }

        /// <summary>
        /// The in-stream Id for cooling water to the Transformer
        /// </summary>
        public string TransformerInStreamId { get; set; }
    }
}
