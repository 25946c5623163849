namespace Bratero.EnvisionPlatform.Library.Base.Component
{
    /// <summary>
    /// Kind of a survey question. The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum QuestionType
    {
    }
}
