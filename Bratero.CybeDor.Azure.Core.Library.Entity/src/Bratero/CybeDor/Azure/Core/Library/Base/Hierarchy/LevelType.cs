namespace Bratero.CybeDor.Azure.Core.Library.Base.Hierarchy
{
    /// <summary>
    /// Kind of hierarchy level (facility or controller) an id refers to. Values are read from the
    /// database and cast to this enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum LevelType
    {
    }
}
