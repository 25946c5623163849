namespace Bratero.Modeling.UnitOperation.AirCompressor
{
    /// <summary>
    /// Thermodynamic processes of the compressor
    /// </summary>
    public enum ThermodynamicProcesses
    {
        /// <summary>
        /// The default value is Isentropic, which is 0.
        /// </summary>
        Isentropic = 0,
        Polytropic = 1,
    }
}
