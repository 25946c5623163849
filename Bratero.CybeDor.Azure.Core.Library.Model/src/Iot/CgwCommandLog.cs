namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using System;
    using Entity.Contextualization.Iot;

    /// <summary>Defines the content of an driver (IOT) command log.</summary>
    public class CgwCommandLog : CgwCommandLogEntity
    {
        /// <summary>Initializes a new instance of the <see cref="CgwCommandLog"/> class.</summary>
        public CgwCommandLog()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="CgwCommandLog" /> class.</summary>
        /// <param name="transactionId">The Unique Transaction ID for this command.</param>
        /// <param name="endNodeId">The gateway's End Node ID.</param>
        /// <param name="gatewayId">The Gateway's Serial.</param>
        /// <param name="command">The command encapsulation text (a value passed to Azure).</param>
        /// <param name="commandTypeId">The type of the command.</param>
        /// <param name="sentOn">The UTC Date and Time the command was send to the Gateway.</param>
        /// <param name="acknowledgementStatus">Did the gateway acknowledge receipt of the command?</param>
        /// <param name="acknowledgementReceivedOn"> The UTC Date and Time the command was acknowledged.</param>
        /// <param name="sentBy">The UserId of the person that issued the command.</param>
        /// <param name="secondAckExpected">Is a second acknowledgement expected?</param>
        /// <param name="secondAckStatus">Acknowledgement status of second acknowledgement.</param>
        /// <param name="secondAckReceivedOn">UTC date/time the second acknowledgement was received.</param>
        public CgwCommandLog(string transactionId, long? endNodeId, long gatewayId, string command, short? commandTypeId, DateTime sentOn, bool? acknowledgementStatus, DateTime? acknowledgementReceivedOn, long sentBy, bool secondAckExpected, bool? secondAckStatus, DateTime? secondAckReceivedOn)
            : base(transactionId, endNodeId, gatewayId, command, commandTypeId, sentOn, acknowledgementStatus, acknowledgementReceivedOn, sentBy, secondAckExpected, secondAckStatus, secondAckReceivedOn)
        {
            // Intentionally empty.
        }
    }
}
