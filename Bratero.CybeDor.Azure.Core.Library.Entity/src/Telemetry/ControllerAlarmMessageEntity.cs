/*
 * Extends the lite alarm message with detail fields such as duty, tip text, codes, event and
 * application ids and a notify flag. All of these are nullable, so absent values stay null. The
 * full constructor hands the seven shared fields to the base constructor, which runs first, and
 * then sets its own twelve.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerAlarmMessageEntity: ControllerAlarmMessagesLiteEntity
	{
		public double? Duty { get; set; }
		[StringLength(500)]
		public string AlarmTip { get; set; }
		public int? ClearsAlarmMsgId { get; set; }
		public short? SetPointId { get; set; }
		[StringLength(5)]
		public string ServiceButtonNo { get; set; }
		public short? AlarmCode { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? EventId { get; set; }
		public int? OutputTagParameterId { get; set; }
		public int? ApplicationId { get; set; }
		[StringLength(50)]
		public string DeviceTag { get; set; }
		public bool? IsNotify { get; set; }

		public ControllerAlarmMessageEntity()
		{
		}
		/// <summary>
		/// The parameter order mixes base and derived fields; for example, isCritical and isAlarmOn
		/// come after clearsAlarmMsgId. Positional callers must follow this list rather than the
		/// property order. isCritical arrives as a byte, and the base converts it to the
		/// criticality enum.
		/// </summary>
		public ControllerAlarmMessageEntity(int ctrlAlarmMsgId, string alarmName, string units, double? duty,string alarmTip, 
			int? clearsAlarmMsgId, byte? isCritical, bool? isAlarmOn, short? setPointId, string serviceButtonNo, 
			short? parameterId, string alarmNameShort, short? alarmCode, DateTime? createdOn, int? eventId,
			int? outputTagParameterId, int? applicationId, string deviceTag, bool? isNotify)
			: base(ctrlAlarmMsgId, alarmName, units, isCritical, isAlarmOn, parameterId, alarmNameShort)
		{
			this.Duty = duty;
			this.AlarmTip = alarmTip;
			this.ClearsAlarmMsgId = clearsAlarmMsgId;
			this.SetPointId = setPointId;
			this.ServiceButtonNo = serviceButtonNo;
			this.AlarmCode = alarmCode;
			this.CreatedOn = createdOn;
			this.EventId = eventId;
			this.OutputTagParameterId = outputTagParameterId;
			this.ApplicationId = applicationId;
			this.DeviceTag = deviceTag;
			this.IsNotify = isNotify;
		}
	}
}
