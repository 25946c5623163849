namespace Bratero.IndustrialPlatform.Library.Base.ClimateIntelligence
{
    /// <summary>
    /// Enum for shift type
    /// </summary>
    public enum ShiftType
    {
        /// <summary>
        /// Shift 1 Type
        /// </summary>
        Shift1=1,
        /// <summary>
        /// Shift 2 Type
        /// </summary>
        Shift2=2,
        /// <summary>
        /// Shift 3 Type
        /// </summary>
        Shift3=3,
        /// <summary>
        /// Shift 4 Type
        /// </summary>
        Shift4=4
    }
}
