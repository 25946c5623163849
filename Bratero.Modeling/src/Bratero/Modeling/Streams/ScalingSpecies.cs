namespace Bratero.Modeling.Streams
{
    /// <summary>
    /// Names of Scaling species
    /// </summary>
    public enum ScalingSpecies
    {
        /// <summary>
        /// Calcite - calcium carbonate
        /// </summary>
        CaCO3_Calcite,

        /// <summary>
        /// Hemihydrate - calcium sulfate hemihydrate scale
        /// </summary>
        CaSO4_Hemihydrate,

        /// <summary>
        /// Anhydrite - calcium sulfate anhydrate
        /// </summary>
        CaSO4_Anhydrite,

        /// <summary>
        /// Gypsum - calcium sulfate scale
        /// </summary>
        CaSO4_Gypsum,

        /// <summary>
        /// Aragonite - calcium carbonate (different polymorph)
        /// </summary>
        CaCO3_Aragonite,

        /// <summary>
        /// Fluorite - calcium fluoride scale
        /// </summary>
        CaF2,

        /// <summary>
        /// Brushite (acid calcium phosphate scale)
        /// </summary>
        CaHPO4,

        /// <summary>
        /// Apatite (hydroxyl apatite)
        /// </summary>
        Ca3PO42,

        /// <summary>
        /// Tricalcium phosphate scale
        /// </summary>
        Ca3PO42_TCP,

        /// <summary>
        /// Magnesium hydroxide (scale)
        /// </summary>
        MgOH2,

        /// <summary>
        /// Celestite scale - strontium sulfate
        /// </summary>
        SrSO4,

        /// <summary>
        /// Iron III hydroxide scale
        /// </summary>
        FeOH3,

        /// <summary>
        /// Barite - barium sulfate
        /// </summary>
        BaSO4,

        /// <summary>
        /// Chrysotile - magnesium silicate scale
        /// </summary>
        MgSiO3,

        /// <summary>
        /// Aluminum hydroxide scale
        /// </summary>
        AlOH3,

        /// <summary>
        /// Silica scale
        /// </summary>
        SiO2,

        /// <summary>
        /// Talc - clay-like scale
        /// </summary>
        Enstatite,

        /// <summary>
        /// Langelier saturation index
        /// </summary>
        Langelier,

        /// <summary>
        /// Ryznar Saturation Index
        /// </summary>
        Ryznar,

        /// <summary>
        /// Larson Skjold Index
        /// </summary>
        Larson_Skjold_Index,

        /// <summary>
        /// Stiff-Davis calcite index of a stream speciated for reverse osmosis (seawater dosage curves).
        /// </summary>
        CalciteROsmoticPressure,

        /// <summary>
        /// Kaolinite - aluminium silicate hydroxide.
        /// </summary>
        Kaolinite,

        /// <summary>
        /// Rhodonite - manganese silicate.
        /// </summary>
        Rhodonite,

        /// <summary>
        /// Fayalite - iron silicate.
        /// </summary>
        Fayalite,

        /// <summary>
        /// Cobaliticollumbite - magnesium phosphate.
        /// </summary>
        Cobaliticollumbite
    }
}
