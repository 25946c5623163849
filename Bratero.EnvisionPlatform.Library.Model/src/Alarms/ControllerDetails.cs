using System;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Stores a single instance of this class, acts as the singleton
    /// </summary>
    public class ControllerDetails
    {
        /// <summary>
        /// Shared all-default instance built through the full constructor. Its language id of 0
        /// appears nowhere in the map, so LanguageId is NotAssigned, and AppVersion holds 0, which
        /// names no member.
        /// </summary>
        public static readonly ControllerDetails Instance = new ControllerDetails(0, string.Empty, null, Guid.Empty, string.Empty, null, 0, string.Empty, string.Empty, null, false, false, false, false, string.Empty, string.Empty, 0, string.Empty, 0, 0, null, 0);


        /// <summary>
        /// Flag for interlock
        /// </summary>
        public bool InterlockEnabled { get; set; }

        /// <summary>
        /// Flag for maintenance
        /// </summary>
        public bool MaintenanceEnabled { get; set; }

        /// <summary>
        /// Flag for No Flow Mode
        /// </summary>
        public bool NoFlowMode { get; set; }

        /// <summary>
        /// Controller Id
        /// </summary>
        public int ControllerId { get; private set; }

        /// <summary>
        /// Controller IP Address
        /// </summary>
        public string ControllerIP { get; private set; }

        /// <summary>
        /// Controller Port
        /// </summary>
        public int? ControllerPort { get; private set; }

        /// <summary>
        /// Controller Guid
        /// </summary>
        public Guid ControllerGuid { get; private set; }

        /// <summary>
        /// Controller Mac Address
        /// </summary>
        public string MacAddress { get; private set; }

        /// <summary>
        /// Controller Su Level
        /// </summary>
        public int? CurrentSULevel { get; private set; }

        /// <summary>
        /// Controller App version like 2C,2E,2F,3A,3B
        /// </summary>
        public EcpAppVersion AppVersion { get; private set; }

        /// <summary>
        /// Controller System Name Like UC5000, VSEP,ChemFeed
        /// </summary>
        public string SystemName { get; private set; }

        /// <summary>
        /// Controller Serial No
        /// </summary>
        public string SerialNo { get; private set; }

        /// <summary>
        /// Controller Last Failed Sync Datetime
        /// </summary>
        public DateTime? SyncFailDate { get; private set; }

        /// <summary>
        /// Is Controller Solids is Configured
        /// </summary>
        public bool IsSolidsConfigured { get; private set; }

        /// <summary>
        /// Is Controller Sensor Clean is Configured
        /// </summary>
        public bool IsSensorCleanConfigured { get; private set; }

        /// <summary>
        /// Is Controller Enviroxis Configured
        /// </summary>
        public bool IsEnviroxConfigured { get; private set; }

        /// <summary>
        /// Is Controller R&amp;D is Configured
        /// </summary>
        public bool IsRandDConfigured { get; private set; }

        /// <summary>
        /// Controller SoldTo No
        /// </summary>
        public string SoldToFromController { get; private set; }

        /// <summary>
        /// Controller ShipTo No
        /// </summary>
        public string ShipToFromController { get; private set; }

        /// <summary>
        /// Controller ContTechId
        /// </summary>
        public int ConTechId { get; private set; }

        /// <summary>
        /// Controller ContTech Name
        /// </summary>
        public string ConTechName { get; private set; }

        /// <summary>
        /// Controller  status
        /// </summary>
        public byte Status { get; private set; }

        /// <summary>
        /// Controller last rest synchronization time
        /// </summary>
        public DateTime? DataLastCall { get; private set; }

        /// <summary>
        /// Controller Performance Outlook Max Date
        /// </summary>
        public DateTime? MaxPerformanceFactDate { get; private set; }

        /// <summary>
        /// Controller SystemID
        /// </summary>
        public int SystemId { get; private set; }

        /// <summary>
        /// Language ID
        /// </summary>
        public EcpLanguages LanguageId { get; private set; }

        /// <summary>
        /// Mathod of Email
        /// </summary>
        public EcpConnectionMethods EmailMethod { get; private set; }

        /// <summary>
        /// Connection Direction Type
        /// </summary>
        public EcpConnectionDirections ConnectionDirections { get; private set; }

        public string ModelNumber { get; private set; }

        /// <summary>
        /// Constructor which accepts all the values
        /// </summary>
        /// <param name="controllerId"></param>
        /// <param name="controllerIP"></param>
        /// <param name="controllerPort"></param>
        /// <param name="controllerGuid"></param>
        /// <param name="macAddress"></param>
        /// <param name="currentSuLevel"></param>
        /// <param name="currentAppVersion"></param>
        /// <param name="systemName"></param>
        /// <param name="serialNo"></param>
        /// <param name="syncFailDate"></param>
        /// <param name="isSolidsConfigured"></param>
        /// <param name="isSensorCleanConfigured"></param>
        /// <param name="isEnviroxConfigured"></param>
        /// <param name="isRandDConfigured"></param>
        /// <param name="soldToFromController"></param>
        /// <param name="shipToFromController"></param>
        /// <param name="conTechId"></param>
        /// <param name="conTechName"></param>
        /// <param name="status"></param>
        /// <param name="languageId"></param>
        public ControllerDetails(int controllerId, string controllerIP, int? controllerPort, Guid controllerGuid,
            string macAddress, int? currentSuLevel, int currentAppVersion, string systemName, string serialNo,
            DateTime? syncFailDate, bool isSolidsConfigured, bool isSensorCleanConfigured, bool isEnviroxConfigured,
            bool isRandDConfigured, string soldToFromController, string shipToFromController, short conTechId,
            string conTechName, byte status, int languageId, int? ecpLanguageId, int direction)
        {
            this.ControllerId = controllerId;
            this.ControllerIP = controllerIP;
            this.ControllerPort = controllerPort;
            this.ControllerGuid = controllerGuid;
            this.MacAddress = macAddress;
            this.CurrentSULevel = currentSuLevel;
            // A plain cast with no range check, so an unknown number is kept as a raw value and
            // does not throw.
            this.AppVersion = (EcpAppVersion)currentAppVersion;
            this.SystemName = systemName;
            this.SerialNo = serialNo;
            this.SyncFailDate = syncFailDate;
            this.IsSolidsConfigured = isSolidsConfigured;
            this.IsSensorCleanConfigured = isSensorCleanConfigured;
            this.IsEnviroxConfigured = isEnviroxConfigured;
            this.IsRandDConfigured = isRandDConfigured;
            this.SoldToFromController = soldToFromController;
            this.ShipToFromController = shipToFromController;
            this.ConTechId = conTechId;
            this.ConTechName = conTechName;
            this.Status = status;
            // An explicit controller language id takes precedence; only when it is null is the
            // Envision id translated through the map.
            if (ecpLanguageId != null)
                this.LanguageId = (EcpLanguages)ecpLanguageId.Value;
            else
                this.LanguageId = Languages.MapEnvisionToEcp(languageId);
            // Direction is cast as is, where 0 is None and 3 is TwoWay; other values are kept
            // unnamed.
            this.ConnectionDirections = (EcpConnectionDirections)direction;
        }

        /// <summary>
        /// Sync-status constructor that fills only the timing, system, email method, direction and
        /// version fields; the rest keep their defaults.
        /// </summary>
        public ControllerDetails(DateTime? dataLastCall, DateTime? maxPerformanceFactDate, DateTime? nextGenSyncFailDate, int systemId, string emailMethod, int direction, int ecpAppVersion)
        {
            this.DataLastCall = dataLastCall;
            this.MaxPerformanceFactDate = maxPerformanceFactDate;
            this.SyncFailDate = nextGenSyncFailDate;
            this.SystemId = systemId;
            // int.Parse throws when emailMethod is null or not numeric. "1" gives Network, by
            // position in EcpConnectionMethods.
            this.EmailMethod = (EcpConnectionMethods)int.Parse(emailMethod);
            this.ConnectionDirections = (EcpConnectionDirections)direction;
            this.AppVersion = (EcpAppVersion)ecpAppVersion;
        }

        /// <summary>
        /// Mode-flag constructor; the identity fields keep their defaults.
        /// </summary>
        public ControllerDetails(bool interlockEnabled, bool maintenanceEnabled, int noFlowMode)
        {
            this.InterlockEnabled = interlockEnabled;
            this.MaintenanceEnabled = maintenanceEnabled;
            this.NoFlowMode = noFlowMode != 0;
        }
    }

    /// <summary>
    /// Controller Facility Details
    /// </summary>
    public class ControllerFacility
    {
        /// <summary>
        /// Facility Details
        /// </summary>
        public DisplayFacility DisplayFacility { set; get; }

        /// <summary>
        /// Alarm Status
        /// </summary>
        public bool AlarmStatus { get; set; }

        /// <summary>
        /// Favorite controller status value
        /// </summary>
        public bool IsFavorite { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ControllerFacility()
        {

        }
    }
}
