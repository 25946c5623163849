namespace Velrirel.Thermo
{
    /// <summary>
    /// The property held constant while another property of a state is changed.
    /// </summary>
    public enum Constraint
    {
        Pressure,
        Temperature,
        Enthalpy,
        Entropy,
        Volume
    }
}
