using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Caster
{
    /// <summary>
    /// Provides the Output Parameters for the Caster Unit Operation
    /// </summary>
    public class CasterOutputParameters
    {
        /// <summary>
        /// Heat Load of the Mould cooling inlet and outlet streams
        /// </summary>
        public Power MoldCoolingHeatLoad { get; set; }
        /// <summary>
        /// Heat Load of the Machine cooling inlet and outlet streams
        /// </summary>
        public Power MachineCoolingHeatLoad { get; set; }
        /// <summary>
        /// Heat Load of the Spray cooling inlet and outlet streams
        /// </summary>
        public Power SprayCoolingHeatLoad { get; set; }
        /// <summary>
        /// Sum of Mould cooling, machine cooling and spray cooling Heat Loads
        /// </summary>
        public Power TotalCasterHeatLoad { get; set; }
    }
}
