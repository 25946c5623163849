namespace Bratero.CybeDor.Azure.Core.Library.Base.Contextualization.Iot
{
    /// <summary>
    /// Formula a sensor scale row applies. Values are read from the database and cast to this enum
    /// unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum ScaleFormulaType
    {
    }
}
