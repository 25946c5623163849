/*
 * Holds a record of one action, when it happened and who took it, filled either property by
 * property or all at once through the three-argument constructor.
 */
using Bratero.EnvisionPlatform.Library.Model.Component;
using Bratero.CybeDor.Azure.Core.Library.Entity.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Entity.Reference;
using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Reference;
using System;
namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
	/// <summary>
	/// Model for ActionLog
	/// </summary>
	public class ActionLog
	{
		public DateTime ActionDatetime { get; set; }
		public string Action { get; set; }
		public string ActionTakenBy { get; set; }

		/// <summary>
		/// A parameterless constructor allows creation by serializers.
		/// </summary>
		public ActionLog()
		{
		}

		/// <summary>
		/// Each argument is stored as given with no checks, so null strings and any DateTime are
		/// accepted.
		/// </summary>
		public ActionLog(DateTime actionDateTime, string action, string actionTakenBy)
		{
			ActionDatetime = actionDateTime;
			Action = action;
			ActionTakenBy = actionTakenBy;
		}
	}
}
