/*
 * Holds what a stirred tank reactor solve reports: the snapshot of the mixed feed, the adsorption
 * fraction, the residual HSP2, the outlet TSS and flow, and pH product figures that are set only
 * when a dose is mixed.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.StirredTankReactor
{
    public class StirredTankReactorModelOutput
    {
        public Stream FeedStream { get; set; }
        public Power EstimatedEnergyConsumption { get; set; }

        public VolumeRate OutletFlow { get; set; }

        public Percentage HSP2Adsortption { get; set; }

        public Dosage pHProductDosage { get; set; }

        public MassRate pHProductUsage { get; set; }

        public HSP2 ResidualHSP2 { get; set; }

        public TotalSuspendedSolids OutletTSS { get; set; }
    }
}
