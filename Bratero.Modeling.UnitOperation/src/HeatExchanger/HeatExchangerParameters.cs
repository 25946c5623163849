/*
 * Describes a heat exchanger's configuration: outlet pressures for the cooling and process sides,
 * a transfer efficiency, and the string identifiers of the four connected inlet and outlet
 * streams.
 */
using Velrirel.Numerics.SI;


namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public class HeatExchangerParameters
    {

        public Pressure CoolingOutletPressure { get; set; }

        public Pressure ProcessOutletPressure { get; set; }

        public Percentage TransferEfficiency { get; set; }

        public string CoolingInletId { get; set; }

        public string ProcessInletId { get; set; }

        public string CoolingOutletId {  get; set; }

        public string ProcessOutletId {  get; set; }

        /// <summary>
        /// Copies each argument into its property unchanged. The parameterless constructor leaves
        /// every property at its default, for property-by-property setup.
        /// </summary>
        public HeatExchangerParameters(Pressure coolingOutletPressure, Pressure processOutletPressure, Percentage transferEfficiency, string coolingInletId, string processInletId, string coolingOutletId, string processOutletId)
        {
            CoolingOutletPressure = coolingOutletPressure;
            ProcessOutletPressure = processOutletPressure;
            TransferEfficiency = transferEfficiency;
            CoolingInletId = coolingInletId;
            ProcessInletId = processInletId;
            CoolingOutletId = coolingOutletId;
            ProcessOutletId = processOutletId;
        }

        public HeatExchangerParameters() { }
    }

}
