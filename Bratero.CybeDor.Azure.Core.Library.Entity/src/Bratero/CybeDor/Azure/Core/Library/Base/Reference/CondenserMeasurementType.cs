namespace Bratero.CybeDor.Azure.Core.Library.Base.Reference
{
    /// <summary>
    /// Kind of condenser measurement a condenser parameter holds. Values are read from the database
    /// and cast to this enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum CondenserMeasurementType
    {
    }
}
