/*
 * Holds the core fields of a controller alarm message: id, names, units, criticality, an on flag
 * and a parameter id. The fuller alarm message entity derives from it.
 */
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerAlarmMessagesLiteEntity
	{
		public int CtrlAlarmMsgId { get; set; }
		[StringLength(1200)]
		public string AlarmName { get; set; }
		[StringLength(50)]
		public string Units { get; set; }
		public AlarmCriticality? IsCritical { get; set; }
		public bool? IsAlarmOn { get; set; }
		public short? ParameterId { get; set; }
		[StringLength(1200)]
		public string AlarmNameShort { get; set; }

		public ControllerAlarmMessagesLiteEntity()
		{

		}
		/// <summary>
		/// isCritical is a nullable byte: null stays null, and any number is cast to
		/// AlarmCriticality even if no member has that value.
		/// </summary>
		public ControllerAlarmMessagesLiteEntity(int ctrlAlarmMsgId, string alarmName, string units, byte? isCritical, bool? isAlarmOn, short? parameterId, string alarmNameShort)
		{
			this.CtrlAlarmMsgId = ctrlAlarmMsgId;
			this.AlarmName = alarmName;
			this.Units = units;
			this.IsCritical = (AlarmCriticality?)isCritical;
			this.IsAlarmOn = isAlarmOn;
			this.ParameterId = parameterId;
			this.AlarmNameShort = alarmNameShort;
		}
	}
}
