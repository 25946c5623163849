namespace Bratero.EnvisionPlatform.Library.Base.Tpa
{
    /// <summary>
    /// State of a plant assessment. The tree names no member; the stored value is carried as is.
    /// </summary>
    public enum AssessmentState
    {
    }
}
