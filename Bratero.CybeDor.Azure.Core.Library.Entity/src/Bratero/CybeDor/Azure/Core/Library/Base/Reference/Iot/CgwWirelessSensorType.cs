namespace Bratero.CybeDor.Azure.Core.Library.Base.Reference.Iot
{
    /// <summary>
    /// Wireless sensor type of an end node. Values are read from the database and cast to this enum
    /// unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum CgwWirelessSensorType
    {
    }
}
