/*
 * Alarm states for parameter exceptions; Alert is 0, so an unset field reads as Alert.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ParameterExceptionAlarmState
    {
        Alert = 0,
        Exception = 1
    }
}
