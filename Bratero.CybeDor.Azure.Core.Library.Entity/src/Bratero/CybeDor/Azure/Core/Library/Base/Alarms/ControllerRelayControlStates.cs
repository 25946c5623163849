namespace Bratero.CybeDor.Azure.Core.Library.Base.Alarms
{
    /// <summary>
    /// State requested for a controller relay; the app sends the picker index plus one, so
    /// numbering starts at 1. Values are read from the database and cast to this enum unchecked; no
    /// code names a member, so none is declared.
    /// </summary>
    public enum ControllerRelayControlStates
    {
    }
}
