namespace Bratero.IndustrialPlatform.Library.Base.ScaleGuardIndex
{
    /// <summary>
    /// Enum for ActionType
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// The start
        /// </summary>
        Start = 1,

        /// <summary>
        /// The stop
        /// </summary>
        Stop
    }
}
