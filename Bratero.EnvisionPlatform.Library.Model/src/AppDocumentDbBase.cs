/*
 * Extends DocumentDbBase with an AppId string for derived documents.
 */
using Bratero.CybeDor.Azure.Core.Library.Base;
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model
{
    public class AppDocumentDbBase : DocumentDbBase
    {
        public string AppId { get; set; }
    }
}
