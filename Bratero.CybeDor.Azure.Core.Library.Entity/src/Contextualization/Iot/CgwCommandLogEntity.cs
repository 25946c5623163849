/*
 * Logs one command sent to a gateway, optionally with an end node id. It holds the transaction id
 * and command text, an optional command type, when and by whom the command was sent, and two
 * acknowledgement stages, each with a nullable status and time. No JSON attributes are used, so
 * every property serializes, with the enum written as its number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base.Reference.Iot;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization.Iot
{
    public class CgwCommandLogEntity
    {
        public CgwCommandLogEntity()
        {
        }

        public CgwCommandLogEntity(string transactionId, long? endNodeId, long gatewayId, string command, short? commandTypeId, DateTime sentOn, bool? acknowledgementStatus, DateTime? acknowledgementReceivedOn, long sentBy, bool secondAckExpected, bool? secondAckStatus, DateTime? secondAckReceivedOn)
        {
            this.TransactionId = transactionId;
            this.EndNodeId = endNodeId;
            this.GatewayId = gatewayId;
            this.Command = command;

            //Casting to int
            if (commandTypeId != null)
            {
                this.CommandTypeId = (EndNodeCommandType) (int) commandTypeId;
            }
            this.SentOn = sentOn;
            this.AcknowledgementStatus = acknowledgementStatus;
            this.AcknowledgementReceivedOn = acknowledgementReceivedOn;
            this.SentBy = sentBy;
            this.SecondAckExpected = secondAckExpected;
            this.SecondAckStatus = secondAckStatus;
            this.SecondAckReceivedOn = secondAckReceivedOn;
        }

        [StringLength(50)]
        public string TransactionId { get; set; }
        public long? EndNodeId { get; set; }
        public long GatewayId { get; set; }
        [StringLength(50)]
        public string Command { get; set; }
        public EndNodeCommandType? CommandTypeId { get; set; }
        public DateTime SentOn { get; set; }

        /// <summary>
        /// The status is nullable, so null stays distinct from false. The constructor copies it and
        /// the time below as given.
        /// </summary>
        public bool? AcknowledgementStatus { get; set; }
        public DateTime? AcknowledgementReceivedOn { get; set; }
        public long SentBy { get; set; }

        /// <summary>
        /// SecondAckExpected is a plain bool, while the second status and time that follow it stay
        /// nullable.
        /// </summary>
        public bool SecondAckExpected { get; set; }

        public bool? SecondAckStatus { get; set; }
        public DateTime? SecondAckReceivedOn { get; set; }

    }
}
