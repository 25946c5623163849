/*
 * Exposes a MinEql solver to COM clients using only integers, doubles and bools, casting each
 * integer id to the Components, Species or SpeciesClass enum before forwarding the call.
 * Initialize must run first because it creates the solver and the two scaling-index caches.
 * Scaling indices are computed in one step (CalculateScalingIndicesAtT or
 * CalculateScalingIndicesAtpH) and read later, one species at a time, from the cached dictionary.
 */
using System;
using Velrirel.Core;
using Velrirel.Numerics.SI;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Bratero.Speciation
{
    [
        ComVisible(true),
        Guid("094DC2E2-BF24-4EA2-8E38-841880C3F308"),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class MinEqlCOM : IMinEqlCOM
    {
        /// <summary>
        /// Assigned only in Initialize, and every other member dereferences it.
        /// </summary>
        MinEql mMinEql;

        /// <summary>
        /// Keyed by species id; replaced as a whole on each calculation, so reads reflect the most
        /// recent one.
        /// </summary>
        Dictionary<int, double> scalingIndicesT;
        Dictionary<int, double> scalingIndicespH;

        public double pHTolerance
        {
            get { return mMinEql.pHTolerance; }
            set { mMinEql.pHTolerance = value; }
        }

        /// <summary>
        /// The temperature is taken as Celsius; 80 and maxComponents are passed unchanged to the
        /// MinEql constructor.
        /// </summary>
        public void Initialize(double temperatureC, int maxComponents = 5)
        {
            //assume celsius
            mMinEql = new MinEql(new Temperature(temperatureC, Temperature.Subunit.Celsius), 
                80, 
                maxComponents);
            // Starting with empty caches means re-initializing discards any indices computed for
            // an earlier solver.
            scalingIndicespH = new Dictionary<int, double>();
            scalingIndicesT = new Dictionary<int, double>();
        }

        public void AssignComponent(int componentId, double molarConcentration)
        {
            // The id is cast with no range check, so callers must use the numeric values of the
            // Components enum.
            mMinEql.AssignInput((Components)componentId, molarConcentration);
        }
        
        public void FromAnalyticalInput(double pH, double alkalinity, bool pHDominantOnLowAlkalinity)
        {
            mMinEql.FromAnalyticalInput(pH, alkalinity, pHDominantOnLowAlkalinity);
        }
       
        /// <summary>
        /// Returns the solver's index for a component id; ComponentEquilConcentration expects this
        /// index, not the id.
        /// </summary>
        public int ComponentIndex(int componentId)
        {
            return mMinEql.ComponentIndex((Components)componentId);
        }

        public double ComponentEquilConcentration(int componentIndex)
        {
            return mMinEql.ComponentEquilConcentration(componentIndex);
        }

        public double GetSpeciesData(int speciesId)
        {
            return mMinEql.GetSpeciesData(speciesId);
        }

        public int SpeciesIndex(int speciesId)
        {
            return mMinEql.SpeciesIndex((Species)speciesId);
        }

        public double GetComponentInputConcentration(int componentId)
        {
            return mMinEql.GetComponentInputConcentration((Components)componentId);
        }

        public void SetComponentInputConcentration(int componentId, double concentration)
        {
            mMinEql.SetComponentInputConcentration((Components)componentId, concentration);
        }

        public void ClearSpeciesMod(int speciesId)
        {
            mMinEql.ClearSpeciesMod((Species)speciesId);
        }

        /// <summary>
        /// The defaults let COM callers omit arguments: class 0, and MinEql.NotSupplied for either
        /// constant.
        /// </summary>
        public void ModifySpecies(int speciesId, int speciesClassId=0, double gkt=MinEql.NotSupplied, double dht=MinEql.NotSupplied)
        {
            mMinEql.ModifySpecies((Species)speciesId, (SpeciesClass)speciesClassId, gkt, dht);
        }

        public void RemoveSpeciesMod(int speciesId)
        {
            mMinEql.RemoveSpeciesMod((Species)speciesId);
        }

        public int[] SpeciesIDs(int speciesClassId)
        {
            return mMinEql.SpeciesIDs((SpeciesClass)speciesClassId);
        }

        public double SolvedpH()
        {
            return mMinEql.SolvedpH();
        }

        public double IonicStrength()
        {
            return mMinEql.IonicStrength();
        }

        public double Temp
        {
            // Read back in Celsius, the same unit Initialize accepts.
            get { return mMinEql.Temp[Temperature.Subunit.Celsius]; }
        }

        public bool Solved
        {
            get { return mMinEql.Solved; }
        }

        public void CalculateScalingIndicesAtT(double temperature)
        {
            this.scalingIndicesT = this.mMinEql.ScalingIndexAtT(new Temperature(temperature, Temperature.Subunit.Celsius));
        }

        public void CalculateScalingIndicesAtpH(double targetpH)
        {
            this.scalingIndicespH = this.mMinEql.ScalingIndexAtpH(targetpH);
        }

        public double GetScalingIndiceAtT(int speciesID)
        {
            // The dictionary indexer throws KeyNotFoundException for an absent id, for example
            // before any calculation has run, since the cache starts empty.
            return this.scalingIndicesT[speciesID];
        }

        public double GetScalingIndiceAtpH(int speciesID)
        {
            return this.scalingIndicespH[speciesID];
        }
    }
}
