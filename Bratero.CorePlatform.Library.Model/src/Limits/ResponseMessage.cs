namespace Bratero.CorePlatform.Library.Model.Limits;

/// <summary>
/// Model for response message from limits coming from Fed Engg
/// </summary>
public class ResponseMessage
{
        public string SampleLocationId { get; set; }
        public Guid RequestId { get; set; }
        /// <summary>
        /// A plain bool, so it reads as false when never set.
        /// </summary>
        public bool Status { get; set; }
}
