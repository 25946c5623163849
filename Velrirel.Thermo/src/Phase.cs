namespace Velrirel.Thermo
{
    /// <summary>
    /// Phase of a fluid state, as set by a property package (for example Velrirel.Steam.Steam97).
    /// </summary>
    public enum Phase
    {
        /// <summary>No state has been set, or the last solve failed.</summary>
        Unknown,
        /// <summary>The state given is not a valid state.</summary>
        Invalid,
        /// <summary>Saturated liquid and vapour mixture.</summary>
        TwoPhase,
        /// <summary>Compressed (subcooled) liquid.</summary>
        Liquid,
        /// <summary>Superheated vapour below the critical temperature.</summary>
        Vapor_Superheat,
        /// <summary>Above both the critical temperature and the critical pressure.</summary>
        Vapor_Supercrit,
        /// <summary>Above the critical temperature at or below the critical pressure.</summary>
        Gas
    }
}
