namespace Bratero.EnvisionPlatform.Library.Base.Mde
{
    /// <summary>
    /// Where a parameter reading came from (the stored source id, cast from a short). The tree
    /// names no member; the stored number is carried as is.
    /// </summary>
    public enum ReadingSource : short
    {
    }
}
