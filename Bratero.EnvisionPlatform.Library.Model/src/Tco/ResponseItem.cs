namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    /// <summary>
    /// One choice of a feedback list: a category, or an issue type that belongs to the category
    /// whose Description equals its Group.
    /// </summary>
    public class ResponseItem
    {
        public string Id { get; set; }

        public string Description { get; set; }

        public string Group { get; set; }
    }
}
