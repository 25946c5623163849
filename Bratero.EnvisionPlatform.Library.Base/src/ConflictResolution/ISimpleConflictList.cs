namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    /// <summary>
    /// A list of conflict items. Count and the indexer are declared here, not inherited, because
    /// the resolver looks them up on this interface type by reflection, which does not see members
    /// of inherited interfaces.
    /// </summary>
    public interface ISimpleConflictList<T>
    {
        int Count { get; }

        ISimpleConflictListItem<T> this[int index] { get; }
    }
}
