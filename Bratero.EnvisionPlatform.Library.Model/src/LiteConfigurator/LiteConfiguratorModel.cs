using Bratero.EnvisionPlatform.Library.Entity.Hierarchy;
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    #region ManualValue

    /// <summary>
    ///  Mual Values
    /// </summary>
    public enum ManualValue
    {
        /// <summary>
        /// Value for off
        /// </summary>
        OFF = 0,
        /// <summary>
        /// Value for ON
        /// </summary>
        ON = 100
    }

    #endregion

    #region ManualControlOverrides
    /// <summary>
    /// Manual Control Override
    /// </summary>
    public enum ManualControlOverrides
    {
        /// <summary>
        /// Default Override
        /// </summary>
        Default = 0,

        /// <summary>
        /// Timed Override
        /// </summary>
        Timed = 6, //0x06, 0000 0110

        /// <summary>
        /// Continuous Override
        /// </summary>
        Continuous = 7,

        /// <summary>
        /// Manual SetPoint Override
        /// </summary>
        ManualSetPoint = 8
    }
    #endregion

    #region Day Schedule
    /// <summary>
    /// Schedule Day
    /// </summary>
    public enum DaySchedule
    {
        /// <summary>
        /// Sunday Value
        /// </summary>
        Sunday = 0,

        /// <summary>
        /// monday Value
        /// </summary>
        Monday = 1,

        /// <summary>
        /// Tuesday Value
        /// </summary>
        Tuesday = 2,

        /// <summary>
        /// Wednesday Value
        /// </summary>
        Wednesday = 3,

        /// <summary>
        /// Thursday
        /// </summary>
        Thursday = 4,

        /// <summary>
        /// Friday
        /// </summary>
        Friday = 5,

        /// <summary>
        /// Saturday
        /// </summary>
        Saturday = 6
    }

    /// <summary>
    /// Weekly Choices Schedule Building
    /// </summary>
    public enum WeeklyChoices
    {
        /// <summary>
        /// Numeric values are fixed explicitly, so reordering these members does not change them.
        /// </summary>
        Every_Week = 0,
        First_Week = 1,
        Second_Week = 2,
        Third_Week = 3,
        Fourth_Week = 4,
        Last_Week = 5,
        EveryOther_Week = 6
    }
    #endregion

    #region Request Types

    /// <summary>
    /// Request Types
    /// </summary>
    public enum RequestStatus
    {

        /// <summary>
        /// controller recieved the message
        /// </summary>
        Success = 0,

        /// <summary>
        /// control loop is in Edit/waiting mode by another/same user
        /// </summary>
        Pending = 1,

        /// <summary>
        /// Not able to Update control loop 
        /// </summary>
        Failure = 2
    }

    #endregion

    #region Control Loop Types
    /// <summary>
    /// Control Loop Product Types
    /// </summary>
    public enum ControlLoopTypes
    {

        /// <summary>
        /// Values are sparse, so only the listed numbers are named types.
        /// </summary>
        Inhibitor = 1,

        AcidBase = 2,

        Blowdown = 4,

        /// <summary>
        /// Non-measured, Calculated Bleed Parameter
        /// </summary>
        NCM = 6,

        /// <summary>
        /// oxidation biocide
        /// </summary>
        OxBiocide = 9,

        Timer = 13,

        NDM = 14,

        // Loop types that the configuration templates name (ControlLoopTypeId holds the name).
        SHRED,

        STANDALONE_SLUG_FEEDER
    }

    #endregion

    #region Control Methods
    /// <summary>
    /// Control Method Types
    /// </summary>
    public enum ControlMethodTypes
    {
        /// <summary>
        /// None is 0 and Setpoint is 1. Pid and Monitor follow CyclesOnOff as 4 and 5, and
        /// ThreeDBio through Orp follow TimedSchedule as 10 to 12.
        /// </summary>
        None,

        Setpoint,

        /// <summary>
        /// Use controller calculation
        /// </summary>
        CyclesOnOff = 3, 

        Pid,

        Monitor,

        TimedSchedule = 9,

        ThreeDBio,

        ThreeDBioShock,

        Orp,

        SetpointShock = 14
    }

    #endregion

    #region ProductType
    /// <summary>
    ///  Type of Product
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// None
        /// </summary>
        NONE = 0,

        /// <summary>
        /// Inhibitors
        /// </summary>
        INHIBITORS = 1,

        /// <summary>
        /// Acid
        /// </summary>
        ACID = 2,

        /// <summary>
        /// Base
        /// </summary>
        BASE = 3,

        /// <summary>
        /// Non-Ox Bio
        /// </summary>
        NON_OX_BIO = 4,

        /// <summary>
        /// Ox-Bio
        /// </summary>
        OX_BIO = 5,

        /// <summary>
        /// Blowdown
        /// </summary>
        BLOWDOWN = 20,

        /// <summary>
        /// Non-Measured Bleed Paramter
        /// </summary>
        NCM = 22,

        /// <summary>
        /// Non-Measured, Calculated, Drain Parameter
        /// </summary>
        NDM = 23, 

        /// <summary>
        /// Values jump from 5 to 20; numbers in between match no product.
        /// </summary>
        TIMERS = 25
    }
    #endregion

    #region Controller Type
    /// <summary>
    /// Controller Type
    /// </summary>
    public enum ControllerType
    {
        /// <summary>
        /// Starts at 1, so Obc is 2 and CassadySmallCooling is 11; a value of 0 names no type.
        /// </summary>
        Other = 1,
		
        Obc,

        Nxc,

        Ngc,

        RedLion,

        PlcBnr,

        PlcSiemens,

        Xbox,

        PlcRockwell,

        CassadyBoiler,

        CassadySmallCooling,

        EnergyCommonPlatform = 100,

        // The Hero and Lite controllers that the configuration pages ask for; numbered after the
        // energy platform so that they meet no number of the CybeDor ControllerType.
        Hero = 101,

        Lite = 102,

        // The further controller kinds that the app's configuration pages tell apart, by the
        // names those pages use.
        HERO_2OBC,

        HERO_2NXC,

        NextGenPt,

        Esmall,

        ELargeClassic,

        ELargeNextGen,

        CM,

        UB3UL,

        GENI,

        PeakController,

        Velrirel6000,

        pH,

        pHIER,

        oxidizer,

        ORP,

        LiteSensor
    }

    #endregion

    #region ControlLoopTypeStatus
    /// <summary>
    /// Control Loop Processing Status
    /// </summary>
    public enum ControlLoopTypeStatus
    {
        /// <summary>
        /// Not Processed
        /// </summary>
        None,

        /// <summary>
        /// Controlloop config is Not Done
        /// </summary>
        Pending,

        /// <summary>
        /// When Completed Succesfully
        /// </summary>
        Success,

        /// <summary>
        /// When some error occurs in processing loop info
        /// </summary>
        Failed
    };
    #endregion

    #region Controller Technology Type
    /// <summary>
    /// A short base type, with negative ids allowed. CoolingWater is 49, out of sequence, and 1, 14
    /// to 16, 18, 32 and 41 to 43 are unused.
    /// </summary>
    public enum ControllerTechnologyType : short
    {
        InnovationSkid = -4,
        Brine = -3,
        DilutionSteam = -2,
        CrudeOverhead = -1,

        CoolingWater = 49,
        ClosedLoop = 2,
        Other = 3,
        VsepUnit = 4,
        RedLion = 5,

        Boilers = 6,
        Membranes = 7,
        OnceThrough = 8,
        Envirox = 9,
        OxiPro = 10,

        WasteWater = 11,
        Sugar = 12,
        ThermalDesalination = 13,
        HeatExchanger = 17,
        SurfaceCondenserSingle = 19,

        Rdm = 20,
        WaterSaver = 21,
        WetEnd = 22,
        Purate = 23,
        Xbox = 24,

        AirProtection = 25,
        BeverageTunnels = 26,
        Prs = 27,
        Pap = 28,
        Dry = 29,

        Stp = 30,
        Frm = 31,

        ConventionalWasher = 33,
        TunnelWasher = 34,
        Midway = 35,

        Daf = 36,
        DafWwt = 37,
        Dewatering = 38,
        ClarificationWw = 39,
        ClarificationRw = 40,

        Casters = 44,
        Amine = 45,
    }
    #endregion
}
