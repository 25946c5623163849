/*
 * Holds one context point id and a Message text. The one-argument constructor sets only the id,
 * leaving Message null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class Sites
    {
        public long ContextPointId { get; set; }
        public string Message { get; set; }

        public Sites()
        { }
        public Sites(long contextPointId)
        {
            ContextPointId = contextPointId;
        }
    }
}
