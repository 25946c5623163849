/*
 * Holds one flat set of integer codes for context-point sub-types: hierarchy levels, site and
 * account kinds, asset systems, measurement points, device and data-source kinds, manual sources
 * and equipment. Codes restart in each group, so a number identifies a member only together with
 * the node's level or kind. Most measurement-point codes are an equipment code times 1000 plus a
 * point index; for example, CentrifugalChiller 128 yields 128000 to 128014. Display text comes
 * from Description attributes where they are present.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    /// <summary>
    /// Values repeat across regions: Root, BrateroDivision, Country, CorporateAccount, Site,
    /// SalesAccount, Obc and Lims all equal 1. An int maps back to whichever name the runtime
    /// picks, so the node level must be tracked separately.
    /// </summary>
    public enum ContextPointCommonSubType
    {
        /// <summary>
        /// Zero means unset and no other member reuses it; CoolingWaterStation at -3 is the only
        /// negative code.
        /// </summary>
        None = 0,
        #region Root Level Node 
        Root = 1,
        /// <summary>
        /// Because 2 is shared, converting 2 back to a name may give BrateroViewOfCustomer,
        /// IndustrialDivision, HFMCountry, CustomerView, AddressSite, OrphanageAccount,
        /// Production_Area, BoilerSystems, Nxc or Mde.
        /// </summary>
        BrateroViewOfCustomer = 2,
        BrateroGeography = 3,
        CustomerViewOfCustomer = 4,
        #endregion

        #region Reporting Line Account Roll Up Level Node
        /// <summary>
        /// Roll-up levels run 1 to 11 without gaps; the top value 11 is also CgwApp and Eurofins.
        /// </summary>
        BrateroDivision = 1,
        IndustrialDivision = 2,
        Sbu = 3,
        SalesRegion = 4,
        District = 5,
        Territory = 6,
        SalesGroup = 7,
        Sinc = 8,
        GlobalOrgAccount = 9,
        RegionalOrgAccount = 10,
        OtherOrgAccount = 11,
        #endregion

        #region Geography Level Node
        /// <summary>
        /// Geography levels run 1 to 6; Region at 6 shares its number with Condenser and
        /// Omni_Condenser_System.
        /// </summary>
        Country = 1,
        HFMCountry = 2,
        Cluster = 3,
        Market = 4,
        SubRegion = 5,
        Region = 6,
        #endregion

        #region Customer View Of Customer - Node (Legal Entity)
        /// <summary>
        /// Customer-view levels run 1 to 4, site levels 1 to 3 and account levels 1 to 6, each list
        /// restarting at 1.
        /// </summary>
        CorporateAccount = 1,
        CustomerView = 2,
        CustomerHierarchy = 3,
        StreetAccountRoot = 4,
        #endregion

        #region Specific Level Site Node
        Site = 1,
        AddressSite = 2,
        ServiceSite = 3,
        #endregion

        #region Sales/Account Level Node
        SalesAccount = 1,
        OrphanageAccount = 2,
        DivisionalAccountGroup = 3,
        HomelessAccount = 4,
        SoldTo = 5,
        SoldToParent = 6,
        #endregion

        /// <summary>
        /// These two sit outside any region, so nothing marks their level; Customer_Area 3 and
        /// Production_Area 2 reuse numbers from every list above.
        /// </summary>
        Customer_Area = 3,
        Production_Area = 2,

        #region Asset Level Node

        #region Systems
        /// <summary>
        /// System codes reuse small numbers: BoilerSystems 2, the Omni systems 6 and 7,
        /// ProcessSystem 8 and Inventory 45.
        /// </summary>
        BoilerSystems = 2,
        #region Parameters for Cooling system
        /// <summary>
        /// Only this Omni member has a Description attribute; Omni_HeatExchanger_System has none.
        /// </summary>
        [System.ComponentModel.Description("OMNI Condenser System")]
        Omni_Condenser_System = 6,
        Omni_HeatExchanger_System = 7,
        #endregion

        #region Parameters for Process System
        /// <summary>
        /// Equals Process 8 in the equipment list, so a stored 8 cannot distinguish a process
        /// system from process equipment without the node kind.
        /// </summary>
        ProcessSystem = 8,
        #endregion

        #region Parameters for Inventory
        Inventory = 45,
        #endregion

        #endregion

        #region CustomerProcess
        /// <summary>
        /// Inlets and outlets interleave under CustomerProcess 119: Inlet1 is 119000, Outlet1
        /// 119001 and Inlet2 119002, followed by two more outlets.
        /// </summary>
        CustomerProcess_Inlet1 = 119000,
        CustomerProcess_Outlet1 = 119001,
        CustomerProcess_Inlet2 = 119002,
        CustomerProcess_Outlet2 = 119003,
        CustomerProcess_Outlet3 = 119004,
        #endregion

        #region SurfaceCondenser
        Condenser_CoolingWater_In = 122000,
        Condenser_Steam_In = 122001,
        Condenser_Condensate_Out = 122002,
        Condenser_Cooling_Water_Out = 122003,
        Condenser_Hotwell = 122004,
        #endregion

        #region CentrifugalChiller
        /// <summary>
        /// 128000 is also CentrifugalChiller_Compressor_MeasurementPoint, so parsing that number
        /// may return either name.
        /// </summary>
        CentrifugalChiller_CoolingWaterOut = 128000,
        CentrifugalChiller_CoolingWaterIn = 128001,
        CentrifugalChiller_ChemicalDosing1 = 128002,
        CentrifugalChiller_ChemicalDosing2 = 128003,
        CentrifugalChiller_ChemicalDosing3 = 128004,
        CentrifugalChiller_CondenserRefrigerantIn = 128005,
        CentrifugalChiller_CondenserRefrigerantOut = 128006,
        CentrifugalChiller_EvaporatorRefrigerantIn = 128007,
        CentrifugalChiller_EvaporatorRefrigerantOut = 128008,
        CentrifugalChiller_EvaporatorWaterIn = 128009,
        CentrifugalChiller_EvaporatorWaterOut = 128010,
        /// <summary>
        /// Indices 11 and 12 are unassigned, so 128011 and 128012 match no member.
        /// </summary>
        CentrifugalChiller_EvaporatorWaterFlow = 128013,
        CentrifugalChiller_ChillerPowerUse = 128014,
        #endregion

        #region Pump
        Pump_Water_Out = 138000,
        #endregion

        #region Plate And Frame Heat Exchanger
        /// <summary>
        /// Shares 156000 with HeatExchanger_Cooling_Water_In, so once stored as a number the two
        /// names cannot be told apart.
        /// </summary>
        Cooling_Water_In = 156000,
        #endregion

        #region Heat Exchanger
        HeatExchanger_Cooling_Water_In = 156000,
        HeatExchanger_Cooling_Water_Out = 156001,
        HeatExchanger_Process_In = 156002,
        HeatExchanger_Process_Out = 156003,
        #endregion       

        #region SteamTurbine
        /// <summary>
        /// Index 2, value 276002, is unassigned here.
        /// </summary>
        SteamTurbine_Power_Out = 276000,
        SteamTurbine_Steam_Out = 276001,
        SteamTurbine_Exhaust_Steam = 276003,
        #endregion

        #region CompressorStage
        CompressorStage_Air_Inlet = 419000,
        CompressorStage_Air_Outlet = 419001,
        #endregion

        /// <summary>
        /// The constant expression evaluates to 108001: Screen's code 108 times 1000, plus point
        /// index 1.
        /// </summary>
        TreatedWater = 108000 + 1,
        /// <summary>
        /// Point codes below use the same layout: 413001 is point 1 of ScalePit 413, and 175004 and
        /// 175000 are points 4 and 0 of CoolingTower 175.
        /// </summary>
        Outlet = 413001,
        CoolingTower_Supply = 175004,
        Cooling_Water_Return = 175000,
        Air_Inlet = 419000,
        /// <summary>
        /// Two-digit equipment codes give five-digit point codes: 98002 is point 2 of Boiler 98,
        /// 94004 is point 4 of Caster 94, and 21002 is point 2 of RollingMills 21.
        /// </summary>
        BlowDown = 98002,
        OverflowOutlet = 116004,
        SprayCoolingWaterIn = 94004,
        RoughingMillContactCoolingWaterSupply = 21002,
        CentrifugalChiller_Compressor_MeasurementPoint = 128000,
        Crude_Inlet = 602000,
        #endregion

        /// <summary>
        /// Device and data-source codes run 1 to 49; 14, 27 to 30 and 48 are not used in this list,
        /// and 48 is PredictiveModel further down.
        /// </summary>
        Obc = 1,
        Nxc = 2,
        Ngc = 3,
        Tla = 4,
        ObcApache = 5,
        /// <summary>
        /// Condenser 6 is the same number as Omni_Condenser_System and Region.
        /// </summary>
        Condenser = 6,
        FordEndNode = 7,
        GarvolioGatewayConduit = 8,
        GarvolioEndNode = 9,
        Cgw = 10,
        CgwApp = 11,
        Cp = 12,
        Cos = 13,
        NgcConfig = 15,
        CassadyBoiler = 16,
        CassadyAggregator = 17,
        CassadyDataCollector = 18,
        WeatherSource = 19,
        GarvolioGatewayWirelessAggregator = 20,
        DigiNGG = 21,
        DigiN2G2 = 22,
        EWCD = 23,
        PiIntegrator = 24,
        /// <summary>
        /// Several codes here collide with equipment codes: SmallCooling3DT 25 with Drum, Zigbee 35
        /// with SteamTrap, ControllerDataAggregator 44 with Bag, and PressSection 45 with
        /// Inventory.
        /// </summary>
        SmallCooling3DT = 25,
        BrateroDataCollector = 26,
        CustomerData = 31,
        OxiProGW = 32,
        OxiProIPC = 33,
        OxiProPLC = 34,
        Zigbee = 35,
        AssetCreation = 36,
        CustomerDataAggregator = 37,
        /// <summary>
        /// Declared before PiIntegratorGlobal 38; declaration order has no effect on the values.
        /// </summary>
        ObcWfa = 39,
        PiIntegratorGlobal = 38,
        DataCollector = 40,
        FlocMasterGW = 41,
        FlocMasterIPC = 42,
        FlocMasterPLC = 43,
        ControllerDataAggregator = 44,
        PressSection = 45,
        AioCooling = 46,
        AioMembrane = 47,
        PostTreatment = 49,

        /// <summary>
        /// Manual sources keep the numbers of the same-named members of ManualDataSourceType, so
        /// casting between the two enums keeps these names; MdeConfig and the Crm members have no
        /// counterpart there.
        /// </summary>
        Lims = 1,
        Mde = 2,
        Transcendance = 3,
        MdeConfig = 4,
        CrmCybeDor = 5,
        CrmFoodAndBeverage = 6,
        CrmEnergy = 7,
        CrmFinancialProject = 8,
        InventoryDelivery = 9,
        PredictiveModel = 48,
        Synlab = 10,
        Eurofins = 11,
        PartnerData = 65,
        DownstreamEData = 66,

        /// <summary>
        /// Equipment codes; the CoolingWaterStation value -3 lies outside the positive range of
        /// every other code.
        /// </summary>
        CoolingWaterStation = -3,
        Process = 8,
        Drum = 25,
        SteamTrap = 35,
        Bag = 44,
        Portafeed = 69,
        BulkBag = 64,
        Pail = 96,
        FlashTank = 78,
        EvaporativeCondenser = 93,
        Caster = 94,
        RollingMills = 21,
        Boiler = 98,
        [System.ComponentModel.Description("Screen")]
        Screen = 108,
        MiningThickener = 116,
        CustomerProcess = 119,
        [System.ComponentModel.Description("Surface Condenser")]
        SurfaceCondenser = 122,
        Deaerator = 126,
        CentrifugalChiller = 128,
        Pond = 135,
        [System.ComponentModel.Description("Pump")]
        Pump = 138,
        [System.ComponentModel.Description("Plate and Frame Heat Exchanger")]
        PlateAndFrameHeatExchanger = 142,
        [System.ComponentModel.Description("Heat Exchanger")]
        HeatExchanger = 156,
        MultiStageFlash = 172,
        [System.ComponentModel.Description("Tote/IBC")]
        ToteOrIBC = 174,
        [System.ComponentModel.Description("Cooling Tower")]
        CoolingTower = 175,
        Condensate = 186,
        Cooler = 189,
        BulkTank = 193,
        [System.ComponentModel.Description("Closed Loop")]
        ClosedLoop = 206,
        FeedwaterTank = 227,
        Economizer = 275,
        [System.ComponentModel.Description("Steam Turbine")]
        SteamTurbine = 276,
        SteamHeader = 280,
        HeatRecoverySteamGenerator = 281,
        [System.ComponentModel.Description("Absorber")]
        Absorber = 292,
        [System.ComponentModel.Description("Regenerator")]
        Regenerator = 293,
        PAPEvaporator = 359,
        ShellRoom = 402,
        SlurryTank = 408,
        [System.ComponentModel.Description("Scale Pit")]
        ScalePit = 413,
        [System.ComponentModel.Description("Sand Filter")]
        SandFilter = 414,
        [System.ComponentModel.Description("Compressor Stage")]
        CompressorStage = 419,
        /// <summary>
        /// ReverseOsmosis 219 is declared out of numeric order among the larger codes.
        /// </summary>
        ReverseOsmosis = 219,
        AdiabaticCooler = 436,
        Purate = 440,
        [System.ComponentModel.Description("Crude Tower")]
        CrudeTower = 517,
        [System.ComponentModel.Description("Cooling Tower - Once Through")]
        CoolingTower_OnceThrough = 482,
        [System.ComponentModel.Description("Co-Current 4 Stage 2 Effect Evaporator")]
        CoCurrent4Stage2EffectEvaporator = 531,
        [System.ComponentModel.Description("Crude Storage Tank")]
        CrudeStorageTank = 602,
        /// <summary>
        /// These six-digit members are points of CoCurrent4Stage2EffectEvaporator 531 and fill
        /// indices 1 to 11, with the headers on the odd indices 3, 5 and 7.
        /// </summary>
        [System.ComponentModel.Description("First Effect Steam Header")]
        FirstEffectSteamHeader = 531003,
        [System.ComponentModel.Description("Second Effect Steam Header")]
        SecondEffectSteamHeader = 531005,
        [System.ComponentModel.Description("Beer Column Steam Header")]
        BeerColumnSteamHeader = 531007,
        /// <summary>
        /// Evaporator numbers do not follow point order: Evaporator1 is index 2, Evaporator4 is
        /// index 8 and Evaporator8 is index 1.
        /// </summary>
        [System.ComponentModel.Description("Evaporator 1")]
        Evaporator1 = 531002,
        [System.ComponentModel.Description("Evaporator 2")]
        Evaporator2 = 531004,
        [System.ComponentModel.Description("Evaporator 3")]
        Evaporator3 = 531006,
        [System.ComponentModel.Description("Evaporator 4")]
        Evaporator4 = 531008,
        [System.ComponentModel.Description("Evaporator 5")]
        Evaporator5 = 531009,
        [System.ComponentModel.Description("Evaporator 6")]
        Evaporator6 = 531010,
        [System.ComponentModel.Description("Evaporator 7")]
        Evaporator7 = 531011,
        [System.ComponentModel.Description("Evaporator 8")]
        Evaporator8 = 531001
    }
}
