namespace Bratero.Modeling.UnitOperation.Helpers
{
    /// <summary>
    /// Variables used in speciation
    /// </summary>
    public enum SpeciateVariables
    {
        /// <summary>
        /// This is the only member and the default value.
        /// </summary>
        StiffDavis_pH_Correction = 0,
    }
}
