namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    /// <summary>
    /// A value that records whether the client changed it. The resolver finds such properties by
    /// this interface and reads both members through it.
    /// </summary>
    public interface ISimpleConflictValue<T>
    {
        ConflictType Conflict { get; set; }

        T Value { get; set; }
    }
}
