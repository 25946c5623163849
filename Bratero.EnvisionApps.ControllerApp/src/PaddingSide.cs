/*
 * Side flags, one bit each, combinable with the | operator.
 */
namespace Bratero.EnvisionApps.ControllerApp
{
    [System.Flags]
    public enum PaddingSide
    {
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        /// <summary>
        /// All sets the four bits 1, 2, 4 and 8, giving 15.
        /// </summary>
        All = Left | Top | Right | Bottom
    }
}
