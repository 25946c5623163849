/*
 * Carries call history rows as SimDetails, alongside error code and error message fields.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Cada.Sim;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.History
{
    public class CallHistoryExtended
    {
        public List<SimDetails> CallHistoryRecords { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorMessage { get; set; }
    }
}
