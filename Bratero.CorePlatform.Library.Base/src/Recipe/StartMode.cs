/*
 * Serial is implicitly 0 and Parallel 1, so an unset mode means Serial.
 */
namespace Bratero.CorePlatform.Library.Base.Recipe
{
    public enum StartMode
    {
        Serial,
        Parallel
    }
}
