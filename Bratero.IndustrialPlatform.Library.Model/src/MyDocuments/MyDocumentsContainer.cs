/*
 * Wraps one TestMyDocument, exposed under the property name MyDocument.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class MyDocumentsContainer
    {
        public TestMyDocument MyDocument { get; set; }
    }
}
