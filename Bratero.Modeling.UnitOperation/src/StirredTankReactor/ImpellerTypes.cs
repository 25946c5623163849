namespace Bratero.Modeling.UnitOperation.StirredTankReactor
{
    /// <summary>
    /// Impeller types of the stirred tank reactor
    /// </summary>
    public enum ImpellerTypes
    {
        /// <summary>
        /// The default value is Hydrofoil, which is 0.
        /// </summary>
        Hydrofoil = 0,
        Propeller = 1,
        Paddle = 2,
        PitchedBladeTurbine4Blades = 3,
    }
}
