/*
 * Plain data carrier for the outcome of a LiteConfig request. It holds the request id and the
 * request, status and response types from the core MultiConfig library, plus an HTTP status code
 * and a file name.
 */
using System;
using System.Net;
using Bratero.CorePlatform.Library.Base.MultiConfig;

namespace Bratero.EnvisionPlatform.Library.Base.MultiConfig
{
    public class LiteConfigNotification
    {
        public Guid RequestId { get; set; }
        public LiteConfigRequestType LiteConfigRequestType { get; set; }
        public LiteConfigRequestStatusType LiteConfigRequestStatusType { get; set; }
        public LiteConfigResponseType LiteConfigResponseType { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public string FileName { get; set; }
    }
}
