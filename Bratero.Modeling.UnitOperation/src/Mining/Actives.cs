/*
 * Holds one double per named active ingredient of a product record. Each is a plain settable
 * property with no logic, so every value defaults to zero until a caller assigns it.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Class to extract the actives in the product record.
    /// </summary>
    public class Actives
    {
        /// <summary>
        /// No unit or range check is applied to any of these values; whatever a caller sets is
        /// stored and read back unchanged.
        /// </summary>
        public double PaaNa { get; set; }
        public double PaaK { get; set; }
        public double PaaEA { get; set; }
        public double PMethA { get; set; }
        public double Pma { get; set; }
        public double PrismHsp { get; set; }
        public double SulfonatedPAM { get; set; }
        public double AmpsHsp2Na { get; set; }
        public double AcrylicAcid90Amps10NH4 { get; set; }
        public double Aae10aa { get; set; }
        public double PampaaHydro { get; set; }
        public double PampaaNa { get; set; }
        public double MtpEAVA { get; set; }
        public double Papemp { get; set; }
        public double Amp { get; set; }
        public double Teap { get; set; }
        public double HmdaTpaK { get; set; }
        public double Dentpp { get; set; }
        public double Hedp { get; set; }
        public double PmaPAANa { get; set; }
    }
}
