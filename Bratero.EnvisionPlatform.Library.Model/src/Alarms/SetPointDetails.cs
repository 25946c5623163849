namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Property names are lowercase to match the stored document fields; every value is kept as
    /// text.
    /// </summary>
    public class DocumentDBAlarmLevel
    {
        public string id { get; set; }
        public string name { get; set; }
        public string indata { get; set; }
        public string mode { get; set; }
        public string prmode { get; set; }
        public string ondly { get; set; }
        public string offdly { get; set; }
        public string alrmon { get; set; }
        public string priority { get; set; }
        public string alrmrly { get; set; }
        public string evnum { get; set; }
        public object ovr { get; set; }
        public string setpoint { get; set; }
        public string dband { get; set; }
    }

    /// <summary>
    /// Limits and value are strings as stored; converting them to numbers is left to the caller.
    /// </summary>
    public class DocumentDBSetAlarmDetails
    {
        public string id { get; set; }
        public string name { get; set; }
        public string units { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
        public string siunits { get; set; }
    }

    /// <summary>
    /// SetPoint Details
    /// </summary>
    public class SetPointDetails
    {
        /// <summary>
        /// Controller id
        /// </summary>
        public int ControllerId { get; set; }

        /// <summary>
        /// Parameter Id
        /// </summary>
        public short ParameterId { get; set; }

        /// <summary>
        /// SetPoint value
        /// </summary>
        public string SetPoint { get; set; }

        /// <summary>
        /// Name of the parameter
        /// </summary>
        public string AlarmName { get; set; }

        /// <summary>
        /// Control Limit LowLimit
        /// </summary>
        public double? AlarmLowLimit { get; set; }

        /// <summary>
        /// Control Limit HighLimit
        /// </summary>
        public double? AlarmHighLimit { get; set; }

        /// <summary>
        /// properties  name which matches XML
        /// </summary>
        public string XMLName { get; set; }
    }

    /// <summary>
    /// Limit-only view of a parameter; a null limit means it is not set.
    /// </summary>
    public class AlarmLimitDetails
    {
        /// <summary>
        /// Controller id
        /// </summary>
        public int ControllerId { get; set; }

        /// <summary>
        /// Parameter Id
        /// </summary>
        public short ParameterId { get; set; }


        /// <summary>
        /// Control Limit LowLimit
        /// </summary>
        public double? AlarmLowLimit { get; set; }

        /// <summary>
        /// Control Limit HighLimit
        /// </summary>
        public double? AlarmHighLimit { get; set; }

        public AlarmLimitDetails() { }

        public AlarmLimitDetails(int controllerId, short parameterId,
            double? alarmLowLimit, double? alarmHighLimit)
        {
            this.ControllerId = controllerId;
            this.ParameterId = parameterId;
            this.AlarmLowLimit = alarmLowLimit;
            this.AlarmHighLimit = alarmHighLimit;
        }
    }
}
