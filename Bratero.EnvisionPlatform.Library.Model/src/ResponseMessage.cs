/*
 * Carries a sample location id, a request Guid and a boolean status flag.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model
{
    public class ResponseMessage
    {
        public string SampleLocationId { get; set; }
        public Guid RequestId { get; set; }
        public bool Status { get; set; }
    }
}
