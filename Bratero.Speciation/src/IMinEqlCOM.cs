/*
 * Declares the COM-visible contract of a speciation solver. It sets up temperature and component
 * count, takes component concentrations directly or from pH and alkalinity, and exposes solved pH,
 * ionic strength, equilibrium concentrations, species data and scaling indices. The fixed Guid
 * gives COM clients a stable interface identity.
 */
using System.Runtime.InteropServices;


namespace Bratero.Speciation
{
    [ComVisible(true)]
    [Guid("C5948671-EB48-449A-8254-559EFD9D8B4F")]
    public interface IMinEqlCOM
    {
        double pHTolerance { get; set; }
        double Temp { get; }
        bool Solved { get; }

        void Initialize(double temperatureC, int maxComponents);
        void AssignComponent(int componentId, double molarConcentration);
        void FromAnalyticalInput(double pH, double alkalinity, bool pHDominantOnLowAlkalinity);
        /// <summary>
        /// ComponentIndex and SpeciesIndex take an ID and return an int index, and some members
        /// take such an index rather than an ID.
        /// </summary>
        int ComponentIndex(int componentId);
        double ComponentEquilConcentration(int componentIndex);
        double GetSpeciesData(int species);
        int SpeciesIndex(int speciesId);
        double GetComponentInputConcentration(int componentId);
        void SetComponentInputConcentration(int componentId, double concentration);
        void ClearSpeciesMod(int speciesId);
        /// <summary>
        /// COM clients that omit the optional arguments receive the MinEql.NotSupplied constant for
        /// gkt and dht and zero for speciesClassId.
        /// </summary>
        void ModifySpecies(int speciesId, int speciesClassId = 0, double gkt = MinEql.NotSupplied, double dht = MinEql.NotSupplied);
        void RemoveSpeciesMod(int speciesId);
        int[] SpeciesIDs(int speciesClassId);
        double SolvedpH();
        double IonicStrength();
        void CalculateScalingIndicesAtT(double temperature);
        void CalculateScalingIndicesAtpH(double targetpH);
        double GetScalingIndiceAtT(int speciesID);
        double GetScalingIndiceAtpH(int speciesID);
    }
}
