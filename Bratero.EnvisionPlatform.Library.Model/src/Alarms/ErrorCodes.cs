using System.ComponentModel.DataAnnotations;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Controller Recieved Error Codes
    /// </summary>
    public enum EcpErrCodes : uint
    {
        /// <summary>
        /// The uint base type lets these sit at the top of the range. Cast to int, 0xFFFFFFFE
        /// becomes -2 and 0xFFFFFFFD becomes -3.
        /// </summary>
        NotConfigured = 0xFFFFFFFE,
        CommunicationFailure = 0xFFFFFFFD,
        Success = 0, //Request Processed Successfully
        Timeout = 1, //The Gateway Software did not get a response from the Controller Software
        InvalidSoldTo = 2, //Sold To Number doesn’t resolve to a customer name of existing facilities in the Gateway Database
        InvalidShipTo = 3, //Ship To Number doesn’t resolve to a facility of existing facilities in the Gateway Database
        InvalidOrderNumber = 4, //Order Number doesn’t resolve to a facility of existing facilities in the Gateway Database
        InvalidTrackingNumber = 5, //Tracking Number doesn’t resolve to a facility of existing facilities in the Gateway Database
        InvalidSystemType = 6, //System Type is not supported by UC5000 for logging in
        InvalidSoldToAndShipTo = 7,//SoldTo, and ShipTo combinations don’t belong to one facility. Login can happen with either SoldTo, or ShipTo, or OrderNumber, Or Tracking Number but not with combinations of two of them.
        InvalidControllerId = 8, //Controller Id is not valid.
        InvalidConfigName = 9, //Configuration Name is not a valid one
        InvalidControlLoopId = 10, //Control Loop Id is not valid.
        ControllerIdDoesNotExist = 11, //When attempting to login(UC5KDLL_LoginByControllerId) to a new controller, the controller with the passed Id does not exist in the Gateway database.
        ControllerSoftwareError = 12, //The controller software returned an error, check the controller logs for further information.
        InvalidSequenceNumber = 13, //The Sequence Number doesn’t match with the user session value. Probably the session was logged off from another device or thin client.
        InvalidRecordNumber = 14, //The Record No for the page is invalid.
        InvalidServerVersion = 15, //Is not used any more
        InvalidMessageType = 16, //Message Type is not a valid one
        InvalidPushRequest = 17, //Is not used
        InvalidSuSource = 18, //Is not used
        SuAlreadyInProgress = 19, //SU request by the UC5000LINK failed as SU is already running on the controller.
        WrongSuLevel = 20, //SU request by the UC5000LINK failed as SU is not available for current SU Level of the controller.
        SuBackoutNotAllowed = 21, //SU Back out is not allowed.
        UpdaterIncomplete = 22, //Update Gateway Configuration and Update R&D Configuration return this error when subsequent requests are made before the 1st one is processed
        UpdaterSkip = 23, //Update Gateway Configuration returns this error when subsequent request is made before the 1st one is processed
        ViewTupleFailedValidation = 24, //View Tuple validation in the Gateway failed
        TimerOutputConflict = 25, //(Multi Config)There is a conflict between the various Timers
        TimerProductConflict = 26, //(Multi Config).There is a conflict related to Product Tank,feed mode is not selected
        TimerBlowdownConflict = 27, //(Multi Config) When blowdown conflict occurs.
        PushOkUpdateFailed = 28, //Sending a Push OK didn’t work
        SlugConflict = 29, //Conflict with Slug Tab in Controller
        CleaningFull = 30, //Cleaning is in full state
        InvalidBlowdownTimer = 31, //Blowdown Timer is Invalid when putting Blowdown In Progress
        /// <summary>
        /// No member uses 33, 62 or 68 through 72; a cast from those numbers yields an unnamed
        /// value.
        /// </summary>
        MakeupCycleNoDigitalInput = 32,
        UserRejectRebootRequest = 34, //User Rejected RebootRequest
        ControllerRejectRebootRequest = 35, //Controller Rejected RebootRequest
        ClearAlarmFailed = 36, //Manual Clear Alarm failed
        FluorometerInActive = 37, //Operation on sensor is not working because fluorometer is inactive
        DataAcquisitionUpdating = 38, //DataAcquisitionUpdating
        ORPNotConfigured = 39, //ORPNotConfigured
        BlowdownInUse = 40, //Blowdown In Use
        DirectionInvalid = 41, //Direction Invalid
        Maintenance = 42, //Maintenance
        Interlock = 43, //Interlock
        Flow = 44, //FLow lost
        SensorError = 45, //SensorError
        SolidsSumpEmpty = 46, //SolidsSumpEmpty
        SolidsSumpOverflow = 47, //SolidsSumpOverflow
        AlchemyDispInAlarm = 48, //AlchemyDispInAlarm
        AlchemyDispInSensorError = 49, //AlchemyDispInSensorError
        AlchemyDispDrainDel = 50, //AlchemyDispDrainDel
        AlchemyDispDrainRec = 51, //AlchemyDispDrainRec
        AlchemyDispRinseRec = 52, //AlchemyDispRinseRec
        AlchemyDispDeactivated = 53, //AlchemyDispDeactivated
        AlchemyDispInvalidParam = 54, //AlchemyDispInvalidParam
        GeneralOverrideInvalidInput = 55, //GeneralOverrideInvalidInput
        AlchemyDispInStartup = 56, //AlchemyDispInStartup
        AlchemyDispInFS = 57, //AlchemyDispInFS
        AlchemyDispWaitCong = 58, //AlchemyDispWaitCong
        AlchemyResetNotAllowed = 59, //AlchemyResetNotAllowed
        AlchemyResetFailed = 60, //AlchemyResetFailed
        DuplicateProductTankFriendlyName = 61, //Duplicate Product Tank Friendly Name
        ACLOverflow = 63, //ACL Overflow Error
        ACLOverlap = 64, //ACL Overlap Error
        ACLBadOrder = 65, //ACL Bad Order Error
        ACLBadAddr = 66, //INVALID Address in ACL
        TimerOutputConflictRelayUnavailable = 67, //TimerOutputConflictRelayUnavailable
        ECP_CAPO4_MC_NOT_ALLOWED = 73, //ECP_CAPO4_MC_NOT_ALLOWED
        ECP_CAPO4_MC_FAILED = 74, //ECP_CAPO4_MC_FAILED
        OAManualCommandNotAllowed = 75, //OAManualCommandNotAllowed
        OAManualCommandFailed = 76, //OAManualCommandFailed
        CleaningInProgress = 77, //CleaningInProgress
        CleaningTooSoon = 78, //CleaningTooSoon
        CleaningNoFlow = 79, //CleaningNoFlow
        CleaningCLError = 80, //CleaningCLError
        ECP_YS_MEASURING_INPROGRESS = 81, //ECP_YS_MEASURING_INPROGRESS
        ECP_CHEM_USAGE_ALARM_RAISED = 82 //Chemichal ALARM IS Raised
    }

    /// <summary>
    /// Password Generation Status
    /// </summary>
    public enum PasswordGenerationStatus
    {
        /// <summary>
        /// Numbering starts at 1, so a default-initialised status of 0 matches no member.
        /// </summary>
        Success = 1,
        Failed = 2,
        NoControllerFound = 3,
        InvalidDate = 4,
        InvalidUser = 5
    };

    #region Device Type
    /// <summary>
    /// The device type.
    /// </summary>
    public enum DeviceType  
    {
        /// <summary>
        /// The cassady.
        /// </summary>
        Cassady = 6000
    };
    #endregion

    #region Password Reason
    /// <summary>
    /// Indicates the valid reasons for password override.
    /// </summary>
    public enum PasswordReason
    {
        
        /// <summary>
        /// Display names are the text shown to users; the numeric values run from 1 through 7 by
        /// position.
        /// </summary>
        [Display(Name = "Velrirel Login Doesn’t Work")]
        VelrirelLoginDoesntWork=1,
        [Display(Name = "Customer Login Doesn’t Work")]
        CustomerLoginDoesntWork,
        [Display(Name = "Cellular Connection Bad")]
        CellularConnectionBad,
        [Display(Name = "Disconnected Controller Re-commission")]
        DisconnectedControllerRecommission,
        [Display(Name = "Reset Local Password – Disconnected Controller")]
        ResetLocalPasswordDisconnectedController,
        [Display(Name = "Other")]
        Other,
        [Display(Name = "Legacy Controller")]
        LegacyPasswordOverride

    }
    #endregion
}
