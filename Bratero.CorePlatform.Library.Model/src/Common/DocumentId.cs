/*
 * Holds a document identifier as a single string property.
 */
namespace Bratero.CorePlatform.Library.Model.Common
{
    public class DocumentId
    {
        public string DocId { get; set; }
    }
}
