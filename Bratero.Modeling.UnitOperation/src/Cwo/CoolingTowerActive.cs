/*
 * Holds the parameters of one active treatment ingredient: a short name, rate constants for
 * hydrolysis and for reaction with chlorine, bromine and ClO2, a hydrolysis energy, an
 * ActivePhosphate value and an ion count. It also keeps an optional delegate that ConvertToPO4
 * uses to turn an amount into a PO4 value.
 */
using System;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    internal struct CoolingTowerActive
    {
        /// <summary>
        /// Optional. It is null in the default struct value and whenever the constructor gets no
        /// conversion, and in that case ConvertToPO4 returns NaN.
        /// </summary>
        private Func<double, double> mConversion;

        private string mShortName;
        public string ShortName
        {
            get { return mShortName; }
            set { mShortName = value; }
        }
        private Velrirel.Numerics.SI.Frequency mRateConstantOfHydrolysis;
        public Velrirel.Numerics.SI.Frequency RateConstantOfHydrolysis
        {
            get { return mRateConstantOfHydrolysis; }
            set { mRateConstantOfHydrolysis = value; }
        }
        private Velrirel.Numerics.SI.Energy mHydrolysisEnergy;
        public Velrirel.Numerics.SI.Energy HydrolysisEnergy
        {
            get { return mHydrolysisEnergy; }
            set { mHydrolysisEnergy = value; }
        }
        
        public Velrirel.Numerics.SI.Frequency RateConstantOfChlorine;
        public Velrirel.Numerics.SI.Frequency RateConstantOfBromine;        
        public Velrirel.Numerics.SI.Frequency RateConstantOfClO2;
        
        private ActivePhosphate mPhosphate;
        public ActivePhosphate Phosphate
        {
            get { return mPhosphate; }
            set { mPhosphate = value; }
        }
        private int mPIons;
        public int PIons
        {
            get { return mPIons; }
            set { mPIons = value; }
        }
        
        /// <summary>
        /// Chains to this() so every field is zeroed before the property setters run, because a
        /// struct constructor must do this before it can call members on this.
        /// </summary>
        public CoolingTowerActive(string shortName, Velrirel.Numerics.SI.Frequency rateConsHydrolisis, Velrirel.Numerics.SI.Energy hydrolysisEnergy, Velrirel.Numerics.SI.Frequency rateConsOfChlorine, Velrirel.Numerics.SI.Frequency rateConsOfBromine, Velrirel.Numerics.SI.Frequency rateConsOfClO2, ActivePhosphate phosphate, int pIons, Func<double, double> conversion = null)
            : this()
        {
            ShortName = shortName;
            HydrolysisEnergy = hydrolysisEnergy;
            RateConstantOfHydrolysis = rateConsHydrolisis;
            RateConstantOfChlorine = rateConsOfChlorine;
            RateConstantOfBromine = rateConsOfBromine;
            RateConstantOfClO2 = rateConsOfClO2;
            Phosphate = phosphate;
            PIons = pIons;
            mConversion = conversion;
        }

        /// <summary>
        /// Applies the stored conversion to value, or returns double.NaN when there is none.
        /// Callers must test the result with double.IsNaN rather than ==, because NaN never
        /// compares equal to itself.
        /// </summary>
        public double ConvertToPO4(double value)
        {
            if (mConversion != null)
                return mConversion(value);

            return double.NaN;
        }
    }
}
