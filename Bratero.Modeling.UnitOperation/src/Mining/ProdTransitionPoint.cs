/*
 * Computes product transition points for calcite and gypsum scale from a residence time held at
 * construction. Each public method walks Portfolio.GetProducts(), keeps only the products flagged
 * for that mineral, and stores 95% of the mineral's saturation limit plus the product's own offset
 * under the product id. Products not flagged for the mineral are absent from the returned
 * dictionary rather than mapped to zero.
 */
using System;
using System.Collections.Generic;



namespace Bratero.Modeling.UnitOperation.Mining
{
    public class ProdTransitionPoint
    {
        private double mCalciteSR;
        private double mGypsumSR;
        private double mTau;

        public ProdTransitionPoint(double calciteSR, double gypsumSR, double tau)
        {
            mCalciteSR = calciteSR;
            mGypsumSR = gypsumSR;
            mTau = tau;
        }


        /// <summary>
        /// This picks the respective PTP for the products for the mining project
        /// ONLY.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, double> CalcitePTPforMiningProds()
        {
            Dictionary<string, double> newPTP = new Dictionary<string, double>();
            double ptpBase;
            foreach (var prod in Portfolio.GetProducts())
            {
                string productid = prod.Key;
                ProductInfo prodInfo = prod.Value;

                
                if (prodInfo.IsCalciteProd)
                {

                    // Example: mTau 600 gives a calcite limit of -0.05*600+306 = 276, so a product
                    // with CalcitePTPDiff 0 gets 0.95*276 = 262.2.
                    ptpBase = 0.95 * (this.GetSatLimitCalcite() + prodInfo.CalcitePTPDiff);
                    // The indexer overwrites, so a repeated product id keeps the last value.
                    newPTP[productid] = ptpBase;

                }

            }//foreach

            return newPTP;

        }//method

        public Dictionary<string, double> GypsumPTPforMiningProds()
        {
            Dictionary<string, double> newPTP = new Dictionary<string, double>();
            double ptpBase;
            foreach (var prod in Portfolio.GetProducts())
            {
                string productid = prod.Key;
                ProductInfo prodInfo = prod.Value;


                if (prodInfo.IsGypsumProd)
                {

                    // Same 95% scaling as the calcite method, using the gypsum power-law limit and
                    // the product's GypsumPTPDiff.
                    ptpBase = 0.95 * (this.GetSatLimitGypsum() + prodInfo.GypsumPTPDiff);

                    newPTP[productid] = ptpBase;

                }

            }//foreach

            return newPTP;
        }//method

        private double GetSatLimitCalcite()
        {
            double maxSat = 0;
            // Below 720 the limit falls linearly; at 720 the line gives -0.05*720+306 = 270, which
            // matches the constant branch, so the limit is continuous.
            if (mTau < 12 * 60)
            {
                maxSat = -0.05 * mTau + 306;
            }
            else
            {
                maxSat = 270;
            }

            return maxSat;
        }//method

        private double GetSatLimitGypsum()
        {
            double maxSat = 0;
            // Power law in mTau/60: mTau 600 gives 11.391*10^-0.134, about 8.37. mTau 0 yields
            // positive infinity and a negative mTau yields NaN.
            maxSat = 11.391 * Math.Pow((mTau / 60), -0.134);
            return maxSat;
        }//method


    }//class end
}
