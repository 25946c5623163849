namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Threshold Alarm Details Model
    /// </summary>
    public class ThresholdAlarmDetails
    {
        /// <summary>
        /// Alarm LogId
        /// </summary>
        public int ContAlarmLogId { get; set; }

        /// <summary>
        /// Controller Id
        /// </summary>
        public int ControllerId { get; set; }

        /// <summary>
        /// Controller EventId
        /// </summary>
        public string EventId { get; set; }

        /// <summary>
        /// Controller Parameter Id
        /// </summary>
        public short ParameterId { get; set; }

        /// <summary>
        /// Controller Parameter TagName
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// Controller Is Alarm On/Off
        /// </summary>
        public bool IsAlarmOn { get; set; }

        /// <summary>
        /// Parameterless form for deserialisation and object initialisers.
        /// </summary>
        public ThresholdAlarmDetails() { }

        public ThresholdAlarmDetails(int contAlarmLogId, int controllerId, string eventId, short parameterId, string tagName, bool isAlarmOn)
        {
            this.ContAlarmLogId = contAlarmLogId;
            this.ControllerId = controllerId;
            this.EventId = eventId;
            this.ParameterId = parameterId;
            this.TagName = tagName;
            this.IsAlarmOn = isAlarmOn;
        }

        /// <summary>
        /// Lookup form; only the parameter id and tag are set, and IsAlarmOn stays false.
        /// </summary>
        public ThresholdAlarmDetails(short parameterId, string tagName)
        {
            this.ParameterId = parameterId;
            this.TagName = tagName;
        }
    }
}
