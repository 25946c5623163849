/*
 * Links a string key to a controller alarm message id and that alarm's name, set through the
 * properties or all three at once by the constructor.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerAlarmKeyIdMessageEntity
	{
		/// <summary>
		/// Unlike AlarmName, Key carries no StringLength limit.
		/// </summary>
		public string Key { get; set; }
		public int CtrlAlarmMsgId { get; set; }
		[StringLength(1200)]
		public string AlarmName { get; set; }

		public ControllerAlarmKeyIdMessageEntity()
		{
		}
		public ControllerAlarmKeyIdMessageEntity(string key, int ctrlAlarmMsgId, string alarmName)
		{
			this.Key = key;
			this.CtrlAlarmMsgId = ctrlAlarmMsgId;
			this.AlarmName = alarmName;
		}
	}
}
