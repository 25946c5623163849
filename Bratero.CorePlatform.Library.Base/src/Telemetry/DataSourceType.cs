/*
 * Defines the kinds of telemetry source and, through a DataSourceGroup attribute on each, the
 * groups they belong to. DataSourceGroups is a flags enum that keeps two axes apart: small values
 * for how data arrives (Automatic, Manual, Laboratory) and single high bits for who owns the
 * source (Customer, Bratero, External). Every tagged DataSourceType member names exactly one value
 * from each axis, kind first and owner second. Unknown is the only untagged member.
 */
using System;

namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Kind values sit in the low bits and owner values at 2^16, 2^17 and 2^18, so a kind and an
    /// owner can be ORed without clashing: Automatic | Bratero is 1 + 131072 = 131073, and with
    /// [Flags] ToString prints it as Automatic, Bratero.
    /// </summary>
    [Flags]
    public enum DataSourceGroups
    {
        Automatic = 1,
        Manual = 2,
        Laboratory = 3,

        Customer = 65536,
        Bratero = 131072,
        External = 262144
    }

    /// <summary>
    /// Numbers are explicit and identify the source; 32 to 34, 41 to 43 and 46 are unassigned, so a
    /// cast from one of them gives no named member. Several names recur in EquipmentType with other
    /// numbers, such as DigiNGG, which is 21 here but 5 there, so never convert between the two by
    /// number.
    /// </summary>
    public enum DataSourceType
    {
        /// <summary>
        /// Unknown is 0 and the default, and it carries no group tag, so reading its
        /// DataSourceGroup attribute by reflection finds none.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Each tag pairs a kind with an owner; most members are Automatic and Bratero like this
        /// one.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Obc = 1,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Nxc = 2,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Ngc = 3,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Tla = 4,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        ObcApache = 5,

        /// <summary>
        /// One of only two Customer-owned members, along with 14; External, the remaining
        /// non-Bratero owner, is used by 17 and 39 alone.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Customer)]
        Condenser = 6,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        IotFord = 7,

        /// <summary>
        /// Manual entry, owned by Bratero.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Manual, DataSourceGroups.Bratero)]
        Mde = 8,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Helium = 9,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Cgw = 10,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        CgwApp = 11,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Cp = 12,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Cos = 13,

        /// <summary>
        /// Manual and Customer appear together only here.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Manual, DataSourceGroups.Customer)]
        Transcendance = 14,

        /// <summary>
        /// Laboratory appears on three members, this one, 47 and 49, all Bratero-owned.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Laboratory, DataSourceGroups.Bratero)]
        Lims = 15,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        CassadyBoiler = 16,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.External)]
        CassadyAggregator = 17,

        [DataSourceGroup(DataSourceGroups.Manual, DataSourceGroups.Bratero)]
        CassadyDataCollector = 18,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        WeatherSource = 19,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Universal = 20,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        DigiNGG = 21,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        DigiN2G2 = 22,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Ewcd = 23,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        PIIntegrator = 24,

        /// <summary>
        /// The Manual members are 8, 14, 18, 25, 65 and 66; every other tagged member is Automatic
        /// or Laboratory.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Manual, DataSourceGroups.Bratero)]
        NWFinancialImpact = 25,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Cassady = 26,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Yuktix = 27,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        PIMembrane = 28,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        SmallCooling3DT = 29,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        BrateroDataCollector = 30,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        CustomerData = 31,

        /// <summary>
        /// Numbering jumps from 31 to 35, so 32 to 34 name no member.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Zigbee = 35,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        AssetCreation = 36,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        CustomerDataAggregator = 37,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        PiIntegratorGlobal = 38,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.External)]
        ObcWfa = 39,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        InventoryDelivery = 40,

        /// <summary>
        /// 44 follows 40, leaving 41 to 43 unassigned, and 46 is skipped next.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        ControllerDataAggregator = 44,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        TcdDataAggregator = 45,

        [DataSourceGroup(DataSourceGroups.Laboratory, DataSourceGroups.Bratero)]
        Synlab = 47,

        /// <summary>
        /// PredictiveModel is 48 here but 7 in PlatformArea; the two enums are unrelated by number.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        PredictiveModel = 48,

        [DataSourceGroup(DataSourceGroups.Laboratory, DataSourceGroups.Bratero)]
        Eurofins = 49,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        PressSection = 50,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        GarvolioGatewayConduit = 51,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        GarvolioEndNode = 52,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        NgcConfig = 53,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        GarvolioGatewayWirelessAggregator = 54,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        IotWfi = 55,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        OxiProGW = 56,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        OxiProIPC = 57,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        OxiProPLC = 58,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        FlocMasterGW = 59,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        FlocMasterIPC = 60,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        FlocMasterPLC = 61,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        FordEndNode = 62,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        AioCooling = 63,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        Equipment = 64,

        [DataSourceGroup(DataSourceGroups.Manual, DataSourceGroups.Bratero)]
        PartnerData = 65,

        [DataSourceGroup(DataSourceGroups.Manual, DataSourceGroups.Bratero)]
        DownstreamEData = 66,

        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        AioMembrane = 67,

        /// <summary>
        /// PostTreatment, 68, is the highest value; a new member takes a free number and a
        /// kind-owner tag pair like the others.
        /// </summary>
        [DataSourceGroup(DataSourceGroups.Automatic, DataSourceGroups.Bratero)]
        PostTreatment = 68
    }
}
