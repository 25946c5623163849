namespace Bratero.Modeling.UnitOperation.Mining
{
    public class ProductInfo : MiningProducts
    {
        public string GetMin { get { return MinNo; } }

        public string GetpType { get { return Ptype; } }

        public bool ForCalciteScale { get { return IsCalciteProd; } }

        public bool ForGypsumScale { get { return IsGypsumProd; } }

        /// <summary>
        /// Total actives of the product in percent.
        /// </summary>
        public double GetTotActPercent { get { return TotActives[Velrirel.Numerics.SI.Percentage.Subunit.percent]; } }

        /// <summary>
        /// Upper calcium limit of the product in ppm.
        /// </summary>
        public double HighCaLim { get { return CalciumUpperLimit[Bratero.Modeling.Species.SpeciesSubunit.Ppm]; } }

        /// <summary>
        /// Upper temperature limit of the product in degrees Fahrenheit.
        /// </summary>
        public double TempLimdegF { get { return TemperatureUpperLimit[Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit]; } }

        /// <summary>
        /// This offset is added to the base gypsum limit before the 95% factor in
        /// ProdTransitionPoint.
        /// </summary>
        public double GypsumPTPDiff { get; set; } = 0.0;

        /// <summary>
        /// This offset is added to the base calcite limit before the 95% factor in
        /// ProdTransitionPoint.
        /// </summary>
        public double CalcitePTPDiff { get; set; } = 0.0;


        public bool IsHighSRProd { get { return this.HighSRProd; } }


        public string ProductName { get; set; }

        public double CalciteJFactor { get; set; }

        public double GypsumJFactor { get; set; }

        public double PhosphonateJFactor { get; set; }

        public double PolymerJFactor { get; set; }

        public double PhosphonateGypsumJFactor { get; set; }

        public double PolymerGypsumJFactor { get; set; }

        /// <summary>
        /// based on the actives in the product, establish if the product is
        /// a Polymer, Phosphate, or a Blend of both
        /// </summary>
        public MiningProductType ProductClass
        {
            get
            {
                // A product with both polymer and phosphonate actives counts as a blend. Anything
                // with no polymer falls to Phosphate, even when it has no phosphonate actives
                // either.
                if ((PercentOfPolymerActives > Velrirel.Numerics.SI.Percentage.Zero) && (PercentOfPhosphonateActives > Velrirel.Numerics.SI.Percentage.Zero))
                {
                    return MiningProductType.PhosphateAndPoly;
                }
                else if (PercentOfPolymerActives > Velrirel.Numerics.SI.Percentage.Zero)
                {
                    return MiningProductType.Polymer;

                }
                else
                {
                    return MiningProductType.Phosphate;

                }
            }

        }//end property

        /// <summary>
        /// This uses the same test as the blend branch of ProductClass. It is true only when both
        /// active percentages are above zero.
        /// </summary>
        public bool IsPolymerAndPhosphonateBlend { get {
                if ((this.PercentOfPolymerActives > Velrirel.Numerics.SI.Percentage.Zero) && (this.PercentOfPhosphonateActives > Velrirel.Numerics.SI.Percentage.Zero))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            } }
    }
}
