namespace Bratero.CybeDor.Azure.Core.Library.Base.Telemetry
{
    /// <summary>
    /// 3D TRASAR status of a controller. Values are read from the database and cast to this enum
    /// unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum A3DTStatus
    {
    }
}
