using ComponentModel = System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.WaterServices.Omni
{
    /// <summary>
    ///  AssetTypeDescription
    /// </summary>
    public enum OmniAssetType
    {
        /// <summary>
        /// The surface condenser
        /// </summary>
        [ComponentModel.Description("Condenser")]
        SurfaceCondenser = 122,

        /// <summary>
        /// The shell and tub heat exchanger
        /// </summary>
        [ComponentModel.Description("Heat Exchanger")]
        ShellAndTubHeatExchanger = 156,

        /// <summary>
        /// The 3 D toole cooling tower
        /// </summary>
        [ComponentModel.Description("Cooling Tower")]
        ThreeDTCoolingTower = 175,

        /// <summary>
        /// The customer process
        /// </summary>
        [ComponentModel.Description("Customer Process")]
        CustomerProcess = 119,

        /// <summary>
        /// The centrifugal chiller
        /// </summary>
        [ComponentModel.Description("Centrifugal Chiller")]
        CentrifugalChiller = 128,

        /// <summary>
        /// The amine unit
        /// </summary>
        [ComponentModel.Description("Amine Unit")]
        AmineUnit = 292,

        /// <summary>
        /// The spray water
        /// </summary>
        [ComponentModel.Description("Contact System")]
        SprayWater = 413,

        /// <summary>
        /// The plate frame heat exchanger
        /// </summary>
        [ComponentModel.Description("Plate and Frame Heat Exchanger")]
        PlateAndFrameHeatExchanger = 142,

        /// <summary>
        /// The air separation unit
        /// </summary>
        [ComponentModel.Description("Air Separation Unit")]
        AirSeparationUnit = 419
    }

    /// <summary>
    /// Asset kinds kept apart from OmniAssetType; none of these numbers appear there. SteamTurbine
    /// (276) and SteamHeader (280) have the same numbers and labels as in
    /// OmniNotDeletableAssetType, so a value cast from one enum to the other by number keeps its
    /// meaning. For example, (OmniNotDeletableAssetType)(int)OmniOtherAssets.SteamHeader is
    /// SteamHeader. Keep those two numbers matched if either enum changes. SteamTurbineStage (277)
    /// has no entry in OmniNotDeletableAssetType, so casting it there gives an unnamed value with
    /// no Description label. Members are listed out of numeric order, so order in the source says
    /// nothing about the values.
    /// </summary>
    public enum OmniOtherAssets
    {
        /// <summary>
        /// The steam turbine
        /// </summary>
        [ComponentModel.Description("Steam Turbine")]
        SteamTurbine = 276,

        /// <summary>
        /// The steam header
        /// </summary>
        [ComponentModel.Description("Steam Header")]
        SteamHeader = 280,

        /// <summary>
        /// The steam turbine stage
        /// </summary>
        [ComponentModel.Description("Steam Turbine Stage")]
        SteamTurbineStage = 277
    }

    /// <summary>
    /// Cooling Side
    /// </summary>
    public enum CoolingSide
    {
        /// <summary>
        /// The tube
        /// </summary>
        Tube,

        /// <summary>
        /// The shell
        /// </summary>
        Shell
    }

    /// <summary>
    /// Cooling Direction
    /// </summary>
    public enum CoolingDirection
    {
        /// <summary>
        /// The co current
        /// </summary>
        CoCurrent,

        /// <summary>
        /// The counter current
        /// </summary>
        CounterCurrent
    }

    /// <summary>
    /// Design Properties Type
    /// </summary>
    public enum DesignType
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The condenser
        /// </summary>
        Condenser = 1,

        /// <summary>
        /// The heat exchanger
        /// </summary>
        HeatExchanger = 2
    }

    ///<summary>
    /// taginfo key for property
    /// </summary>
    public enum CpmtDesignParameterNameType
    {
        /// <summary>
        /// cpmt Design TR
        /// </summary>
        [ComponentModel.Description("Design TR")]
        DesignTr = 1,

        /// <summary>
        /// cpmt Design CW Temp Out
        /// </summary>
        [ComponentModel.Description("Design CW Temp Out")]
        DesignCwTempOut = 2,

        /// <summary>
        /// cpmt Tube Wall Thickness
        /// </summary>
        [ComponentModel.Description("Tube Wall Thickness")]
        TubeWallThickness = 3,

        /// <summary>
        /// cpmt Tube ID Flow Area/Tube
        /// </summary>
        [ComponentModel.Description("Tube ID Flow Area/Tube")]
        TubeIdFlowAreaTube = 4,

        /// <summary>
        /// cpmt Total Tube ID Flow Area
        /// </summary>
        [ComponentModel.Description("Total Tube ID Flow Area")]
        TotalTubeIdFlowArea = 5,

        /// <summary>
        /// cpmt Calculated Velocity
        /// </summary>
        [ComponentModel.Description("Calculated Velocity")]
        CalculatedVelocity = 6,

        /// <summary>
        /// cpmt Design Uideal
        /// </summary>
        [ComponentModel.Description("Design Uideal")]
        DesignUideal = 7,

        /// <summary>
        /// cpmt F2- HEI Metal and Wall Corr Factor
        /// </summary>
        [ComponentModel.Description("F2- HEI Metal and Wall Corr Factor")]
        F2heiMetalandWallCorrFactor = 8,

        /// <summary>
        /// cpmt Design Temp Corr Factor
        /// </summary>
        [ComponentModel.Description("Design Temp Corr Factor")]
        DesignTempCorrFactor = 9,

        /// <summary>
        /// cpmt Design Udesign
        /// </summary>
        [ComponentModel.Description("Design Udesign")]
        DesignUdesign = 10,

        /// <summary>
        /// cpmt Tube OD Surface Area/Tube
        /// </summary>
        [ComponentModel.Description("Tube OD Surface Area/Tube")]
        TubeOdSurfaceAreaTube = 11,

        /// <summary>
        /// cpmt Design Uactual
        /// </summary>
        [ComponentModel.Description("Design Uactual")]
        DesignUactual = 12,

        /// <summary>
        /// cpmt Condensing Surface Area
        /// </summary>
        [ComponentModel.Description("Condensing Surface Area")]
        CondensingSurfaceArea = 13,

        /// <summary>
        /// cpmt NTUs
        /// </summary>
        [ComponentModel.Description("NTUs")]
        Ntus = 14,

        /// <summary>
        /// cpmt Calculated Design Steam Temp
        /// </summary>
        [ComponentModel.Description("Calculated Design Steam Temp")]
        CalculatedDesignSteamTemp = 15,

        /// <summary>
        /// cpmt Design Turbine Moisture
        /// </summary>
        [ComponentModel.Description("Design Turbine Moisture")]
        DesignTurbineMoisture = 16,

        /// <summary>
        /// cpmt Design TTD
        /// </summary>
        [ComponentModel.Description("Design TTD")]
        DesignTtd = 17,

        /// <summary>
        /// cpmt Design ITD
        /// </summary>
        [ComponentModel.Description("Design ITD")]
        DesignItd = 18,

        /// <summary>
        /// cpmt Calc Design LMTD
        /// </summary>
        [ComponentModel.Description("Calc Design LMTD")]
        CalcDesignLmtd = 19,

        /// <summary>
        /// cpmt Calculate Design CF %
        /// </summary>
        [ComponentModel.Description("Calculate Design CF %")]
        CalculateDesignCf = 20,

        /// <summary>
        /// cpmt Design Approach
        /// </summary>
        [ComponentModel.Description("Design Approach")]
        DesignApproach = 21,

        /// <summary>
        /// cpmt Calculated Design BP
        /// </summary>
        [ComponentModel.Description("Calculated Design BP")]
        CalculatedDesignBp = 22,

        /// <summary>
        /// cpmt Calculated Design Steam Latent Heat
        /// </summary>
        [ComponentModel.Description("Calculated Design Steam Latent Heat")]
        CalculatedDesignSteamLatentHeat = 23,

        /// <summary>
        /// cpmt SteamFlowBasedOnActualLatentHeatandDuty
        /// </summary>
        [ComponentModel.Description("Steam Flow using Latent Heat")]
        SteamFlowBasedOnActualLatentHeatandDuty = 24,

        /// <summary>
        /// cpmt Calculated % Moisture
        /// </summary>
        [ComponentModel.Description("Calculated % Moisture")]
        CalculatedMoisture = 25,

        /// <summary>
        /// cpmt Tube ID
        /// </summary>
        [ComponentModel.Description("Tube ID")]
        TubeId = 26,

        /// <summary>
        /// cpmt Steam Latent Heat Based on Spec Sheet
        /// </summary>
        [ComponentModel.Description("Steam Latent Heat Based on Spec Sheet")]
        SteamLatentHeatBasedonSpecSheet = 27,

        /// <summary>
        /// cpmt Metal Thermal Conductivity
        /// </summary>
        [ComponentModel.Description("Metal Thermal Conductivity")]
        MetalThermalConductivity = 28,

        /// <summary>Fuel Heat Unit</summary>
        [ComponentModel.Description("Fuel Heat Unit")]
        FuelHeatUnit = 29,

        /// <summary>Fuel HHV</summary>
        [ComponentModel.Description("Fuel HHV")]
        FuelHhv = 30,

        /// <summary>Typical Heat Rate</summary>
        [ComponentModel.Description("Typical Heat Rate")]
        TypicalHeatRate = 31,

        /// <summary>Typical Heat Rate Penalty</summary>
        [ComponentModel.Description("Typical Heat Rate Penalty")]
        TypicalHeatRatePenalty = 32,

        /// <summary>Expected CO2</summary>
        [ComponentModel.Description("Expected CO2")]
        ExpectedCo2 = 33,

        /// <summary>Expected Btu Usage</summary>
        [ComponentModel.Description("Expected Btu Usage")]
        ExpectedBtuUsage = 34,

        /// <summary>Expected Fuel Usage</summary>
        [ComponentModel.Description("Expected Fuel Usage")]
        ExpectedFuelUsage = 35,

        /// <summary>Expected Fuel Costs</summary>
        [ComponentModel.Description("Expected Fuel Costs")]
        ExpectedFuelCosts = 36,

        /// <summary>Expected CO2 Emmissions</summary>
        [ComponentModel.Description("Expected CO2 Emmissions")]
        ExpectedCo2Emmissions = 37
    }

    /// <summary>
    /// TAG
    /// </summary>
    public enum HeatExchangerCalculationParameters
    {
        /// <summary>
        ///     Logic tag for HTC
        /// </summary>
        [ComponentModel.Description("UValue")]
        HeatTransferCoefficient = 0,

        /// <summary>
        ///     Logic tag for Cleanliness Factor
        /// </summary>
        [ComponentModel.Description("Cleanliness Factor")]
        CleanlinessFactor = 1,

        /// <summary>
        ///     Logic tag for water velocity
        /// </summary>
        [ComponentModel.Description("Water Velocity")]
        WaterVelocity = 2,

        /// <summary>
        ///     Logic tag for Skin temperature
        /// </summary>
        [ComponentModel.Description("Skin Temp")]
        SkinTemp = 3,

        /// <summary>
        ///     Logic tag for heat flux
        /// </summary>
        [ComponentModel.Description("Actual Heat Flux")]
        ActualHeatFlux = 4,

        /// <summary>
        ///     Logic tag for In cleanliness
        /// </summary>
        [ComponentModel.Description("Cleanliness")]
        InCleanliness = 5,

        /// <summary>
        /// Logic tag for Cooling water In
        /// </summary>
        [ComponentModel.Description("Cooling Water In")]
        CoolingWaterIn = 6,

        /// <summary>
        /// Logic tag for Cooling water out
        /// </summary>
        [ComponentModel.Description("Cooling Water Out")]
        CoolingWaterOut = 7,

        /// <summary>
        /// Logic tag for Process water in
        /// </summary>
        [ComponentModel.Description("Process Water In")]
        ProcessWaterIn = 8,

        /// <summary>
        /// Logic tag for Process water out
        /// </summary>
        [ComponentModel.Description("Process Water Out")]
        ProcessWaterOut = 9,

        /// <summary>
        /// Logic tag for Heat Duty
        /// </summary>
        [ComponentModel.Description("Actual Heat Duty")]
        ActualHeatDuty = 10,

        /// <summary>
        /// Logic tag for Cooling Flow
        /// </summary>
        [ComponentModel.Description("Flow")]
        Flow = 11,

        /// <summary>
        /// Logic tag for Approach Temperature
        /// </summary>
        [ComponentModel.Description("Approach Temp")]
        ApproachTemp = 12,

        /// <summary>
        /// Logic tag for Fouling factor
        /// </summary>
        [ComponentModel.Description("Fouling Factor")]
        FoulingFactor = 13,

        /// <summary>
        /// Logic tag for Process Delta T
        /// </summary>
        [ComponentModel.Description("Process Delta T")]
        ProcessDeltaT = 14,

        /// <summary>
        /// Logic tag for LMTD
        /// </summary>
        [ComponentModel.Description("LMTD")]
        LMTD = 15,

        /// <summary>
        /// Logic tag for CW Delta T
        /// </summary>
        [ComponentModel.Description("Cooling Delta T")]
        CoolingDeltaT = 16,

        /// <summary>
        /// Logic tag for NITD
        /// </summary>
        [ComponentModel.Description("NITD")]
        NITD = 17
    }

    /// <summary>
    /// Enum Heat Exchanger Calculation Parameters Tag
    /// </summary>
    public enum HEConsolidateMeasureKey
    {
        /// <summary>
        ///     The Condenser Calculation Parameters Default values.
        /// </summary>
        [ComponentModel.Description("Default")]
        DefaultValue = 1,

        /// <summary>
        ///     The Heat exchanger flow input as per taginfo.
        /// </summary>
        [ComponentModel.Description("i_hx_flow")]
        HeatExchangerInputTag = 2,

        /// <summary>
        ///     The Cw temp in input as per taginfo.
        /// </summary>
        [ComponentModel.Description("i_cw_in_temp")]
        CwTempInInputTag = 3,

        /// <summary>
        ///     The Cw temp out input as per taginfo.
        /// </summary>
        [ComponentModel.Description("i_cw_out_temp")]
        CwTempOutInputTag = 4,

        /// <summary>
        ///     The Process temp in input as per taginfo.
        /// </summary>
        [ComponentModel.Description("i_proc_in_temp")]
        ProcTempInInputTag = 5,

        /// <summary>
        ///     The Process temp out input as per taginfo.
        /// </summary>
        [ComponentModel.Description("i_proc_out_temp")]
        ProcTempOutInputTag = 6,

        /// <summary>
        ///     The Heat transfer coefficient input as per taginfo.
        /// </summary>
        [ComponentModel.Description("UValue")]
        HeatTransferCoefficient = 7,

        /// <summary>
        ///     The Cleanliness factor input as per taginfo.
        /// </summary>
        [ComponentModel.Description("Cleanliness Factor")]
        CleanlinessFactor = 8,

        /// <summary>
        ///     The Water velocity input as per taginfo.
        /// </summary>
        [ComponentModel.Description("Water Velocity")]
        WaterVelocity = 9,

        /// <summary>
        ///     The Skin temp input as per taginfo.
        /// </summary>
        [ComponentModel.Description("Skin Temp")]
        SkinTemp = 10,

        /// <summary>
        ///     The Actual heat flux input as per taginfo.
        /// </summary>
        [ComponentModel.Description("Actual Heat Flux")]
        ActualHeatFlux = 11,

        /// <summary>
        /// The Cleanliness tag.
        /// </summary>
        [ComponentModel.Description("Cleanliness")]
        InCleanliness = 12,

        /// <summary>
        /// The NITD tag.
        /// </summary>
        [ComponentModel.Description("NITD")]
        NITD = 13,

        /// <summary>
        /// The LMTD tag.
        /// </summary>
        [ComponentModel.Description("LMTD")]
        LMTD = 14
    }

    /// <summary>
    /// Omni Asset Design Data Frequency Types
    /// </summary>
    public enum OmniAssetDesignDataFrequencyTypes
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The batch
        /// </summary>
        Batch = 1,

        /// <summary>
        /// The continous
        /// </summary>
        Continous = 2
    }

    /// <summary>
    /// Omni Asset Design Prop ControlType
    /// </summary>
    public enum OmniAssetDesignPropControlType
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The numeric text box
        /// </summary>
        NumericTextBox = 1,

        /// <summary>
        /// The drop down
        /// </summary>
        DropDown = 2,

        /// <summary>
        /// The label
        /// </summary>
        Label = 3,

        /// <summary>
        /// The alphanumeric TextBox
        /// </summary>
        AlphanumericTextBox = 4
    }

    ///<summary>
    /// truth calc tag info TAG KEY
    /// </summary>
    public enum CondenserCalculationParameters
    {
        /// <summary>
        /// The Cooling water inlet temperature
        /// </summary>
        [ComponentModel.Description("Cooling Water Inlet Temperature")]
        CoolingWaterInletTemp = 0,

        /// <summary>
        /// The Cooling water outlet temperature
        /// </summary>
        [ComponentModel.Description("Cooling Water Outlet Temperature")]
        CoolingWaterOutletTemp = 1,

        /// <summary>
        /// The Back pressure
        /// </summary>
        [ComponentModel.Description("Back Pressure")]
        Backpressure = 2,

        /// <summary>
        /// The Steam latent heat
        /// </summary>
        [ComponentModel.Description("Steam Latent Heat")]
        SteamLatentHeat = 3,

        /// <summary>
        /// The Effective turbine steam flow
        /// </summary>
        [ComponentModel.Description("Effective Turbine Steam Flow")]
        EffectiveTurbineSteamFlow = 4,

        /// <summary>
        /// The Heat duty
        /// </summary>
        [ComponentModel.Description("Heat Duty")]
        HeatDuty = 5,

        /// <summary>
        /// The Cooling water Flow
        /// </summary>
        [ComponentModel.Description("Calculated Cooling Water Flow")]
        CoolingWaterFlow = 6,

        /// <summary>
        /// The TrCleanCurrentFlow
        /// </summary>
        [ComponentModel.Description("TR Clean/Current Flow")]
        TrCleanCurrentFlow = 7,

        /// <summary>
        /// The Cooling water velocity.
        /// </summary>
        [ComponentModel.Description("Calculated Cooling water velocity")]
        CoolingWaterVelocity = 8,

        /// <summary>
        /// The UidealCleanCurrent.
        /// </summary>
        [ComponentModel.Description("Uideal Clean/Curren")]
        UidealCleanCurrent = 9,

        /// <summary>
        /// The Cwout Clean Current Flow
        /// </summary>
        [ComponentModel.Description("CWout Clean/Current Flow")]
        CwoutCleanCurrentFlow = 10,

        /// <summary>
        /// The Uactual Clean Current Flow
        /// </summary>
        [ComponentModel.Description("Uactual Clean/Current Flow")]
        UactualCleanCurrentFlow = 11,

        /// <summary>
        /// The Ntu Clean Current Flow
        /// </summary>
        [ComponentModel.Description("NTU Clean/Current Flow")]
        NtuCleanCurrentFlow = 12,

        /// <summary>
        /// The Ts Clean Current Flow
        /// </summary>
        [ComponentModel.Description("Ts Clean/Current Flow")]
        TsCleanCurrentFlow = 13,

        /// <summary>
        /// The Predicted BP Clean Current Flow
        /// </summary>
        [ComponentModel.Description("Predicted BP Clean/Current Flow")]
        PredictedBPCleanCurrentFlow = 14,

        /// <summary>
        /// The Heat rate penalty
        /// </summary>
        [ComponentModel.Description("Heat Rate Penalty")]
        HeatRatePenalty = 15,

        /// <summary>
        /// The Temperature Rise - TR
        /// </summary>
        [ComponentModel.Description("Temperature Rise - TR")]
        Tr = 16,

        /// <summary>
        /// The Air removal
        /// </summary>
        [ComponentModel.Description("Air Removal")]
        AirRemoval = 17,

        /// <summary>
        /// The BP Penalty
        /// </summary>
        [ComponentModel.Description("Back Pressure Penalty")]
        BpPenalty = 18,

        /// <summary>
        /// The Actual Total Steam enthalpy h
        /// </summary>
        [ComponentModel.Description("Actual Total Steam Enthalpy H")]
        ActualTotalSteamEnthalpy = 19,

        /// <summary>
        /// The Clean Current Flow Total Steam enthalpy h
        /// </summary>
        [ComponentModel.Description("Clean/Current Flow Total Steam Enthalpy H")]
        CleanCurrentFlowTotalSteamEnthalpy = 20,

        /// <summary>
        /// The Clean Current Flow Enthalpy losses gains
        /// </summary>
        [ComponentModel.Description("Clean/Current Flow Enthalpy Losses/Gains")]
        CleanCurrentFlowEnthalpyLossesGains = 21,

        /// <summary>
        /// The Clean Current Flow Enthalpy losses gains
        /// </summary>
        [ComponentModel.Description("Clean/Current Flow Enthalpy Losses/Gains 2")]
        CleanCurrentFlowEnthalpyLossesGainsTwo = 22,

        /// <summary>
        /// The Mw/hr (MWe) Penalty
        /// </summary>
        [ComponentModel.Description("MW/hr (MWe) Penalty")]
        MwhrPenalty = 23,

        /// <summary>
        /// The Percent of full load
        /// </summary>
        [ComponentModel.Description("Percent of Full Load %")]
        PercentOfFullLoad = 24,

        /// <summary>
        /// The co2 emissions increase reduction per hour
        /// </summary>
        [ComponentModel.Description("CO2 Emissions Increase / Reduction per Hour")]
        Co2EmissionsIncreaseReductionPerHour = 25,

        /// <summary>
        /// The actual turbine steam flow
        /// </summary>
        [ComponentModel.Description("Actual Turbine Steam Flow")]
        ActualTurbineSteamFlow = 26,

        /// <summary>
        /// The expected air removal
        /// </summary>
        [ComponentModel.Description("Expected Air Removal")]
        ExpectedAirRemoval = 27,

        /// <summary>
        /// The exhaust steam temp based on bp
        /// </summary>
        [ComponentModel.Description("Exhaust Steam Temp Based on BP")]
        ExhaustSteamTempBasedOnBp = 28,

        /// <summary>The Terminal Temperature Differential</summary>
        [ComponentModel.Description("Terminal Temperature Differential - TTD")]
        Ttd = 29,

        /// <summary>The Current Uideal</summary>
        [ComponentModel.Description("Current Uideal")]
        CurrentUideal = 30,

        /// <summary>The Current Uactual</summary>
        [ComponentModel.Description("Current Uactual")]
        CurrentUactual = 31,

        /// <summary>The Cleanliness Factor Percent</summary>
        [ComponentModel.Description("Cleanliness Factor %")]
        CleanlinessFactor = 32,

        /// <summary>The Condenser Inlet Pressure</summary>
        [ComponentModel.Description("Condenser Inlet Pressure")]
        CondenserInletPressure = 33,

        /// <summary>The Condenser Outlet Pressure</summary>
        [ComponentModel.Description("Condenser Outlet Pressure")]
        CondenserOutletPressure = 34,

        /// <summary>The Condenser Delta P</summary>
        [ComponentModel.Description("Condenser Delta P")]
        CondenserDeltaP = 35,

        /// <summary>The Clean Current Flow Excess Fuel Burned</summary>
        [ComponentModel.Description("Clean/Current Flow Excess Fuel Burned")]
        CleanCurrentFlowExcessFuelBurned = 36,

        /// <summary>The Predicted TTD Clean Current Flow</summary>
        [ComponentModel.Description("Predicted TTD Clean/Current Flow")]
        PredictedTtdCleanCurrentFlow = 37,

        /// <summary>The TTD Difference from Expected</summary>
        [ComponentModel.Description("TTD Difference from Expected")]
        TtdDifferenceFromExpected = 38,

        /// <summary>The TR Difference from Expected</summary>
        [ComponentModel.Description("TR Difference from Expected")]
        TrDifferenceFromExpected = 39,

        /// <summary>The Cogen Flow Raw</summary>
        [ComponentModel.Description("Cogen Flow Raw")]
        CogenFlowRaw = 40,

        /// <summary>The Total Steam Flow Raw</summary>
        [ComponentModel.Description("Total Steam Flow Raw")]
        TotalSteamFlowRaw = 41,

        /// <summary>The Expected Back Pressure</summary>
        [ComponentModel.Description("Expected Back Pressure")]
        ExpectedBackPressure = 42,

        /// <summary>The LMTD</summary>
        [ComponentModel.Description("LMTD")]
        Lmtd = 43,

        /// <summary>The CW CF Clean Current Flow</summary>
        [ComponentModel.Description("CW CF Clean/Current Flow")]
        CwCfCleanCurrentFlow = 44,

        /// <summary>The CW CF (F1)</summary>
        [ComponentModel.Description("CW CF (F1)")]
        CwCfF1 = 45,

        /// <summary>The Extraction Steam Flow</summary>
        [ComponentModel.Description("Extraction Steam Flow")]
        ExtractionSteamFlow = 46,

        /// <summary>The Clean Current Flow Fuel Heat Units</summary>
        [ComponentModel.Description("Clean/Current Flow Fuel Heat Units")]
        CleanCurrentFlowFuelHeatUnits = 47,

        /// <summary>The Clean Current Flow Rolling Months</summary>
        [ComponentModel.Description("Clean/Current Flow Rolling 12 Months Fuel Losses/Gains")]
        CleanCurrentFlowRollingMonths = 48,

        /// <summary>The Plant Load</summary>
        [ComponentModel.Description("Plant Load")]
        PlantLoad = 49,

        /// <summary>The Hotwell Condensate DO</summary>
        [ComponentModel.Description("Hotwell / Condensate Do")]
        HotwellCondensateDO = 50,

        /// <summary>The Condensate Cation Conductivity</summary>
        [ComponentModel.Description("Condensate Cation Conductivity")]
        CondensateCationConductivity = 51
    }

    /// <summary>
    /// Raw Design Parameter Type enum
    /// </summary>
    public enum CondenserRawDesignParameterType
    {
        /// <summary>The Velrirel Rep Name</summary>
        [ComponentModel.Description("Velrirel Rep Name")]
        VelrirelRepName = 0,

        /// <summary>The Rep Phone Number</summary>
        [ComponentModel.Description("Rep Phone Number")]
        RepPhoneNumber = 1,

        /// <summary>The Rep Email</summary>
        [ComponentModel.Description("Rep Email")]
        RepEmail = 2,

        /// <summary>The Customer Name</summary>
        [ComponentModel.Description("Customer Name")]
        CustomerName = 3,

        /// <summary>The Ship To</summary>
        [ComponentModel.Description("Ship To")]
        ShipTo = 4,

        /// <summary>The Sold To</summary>
        [ComponentModel.Description("Sold To")]
        SoldTo = 5,

        /// <summary>The Unit Name</summary>
        [ComponentModel.Description("Unit Name")]
        UnitName = 6,

        /// <summary>The Region</summary>
        [ComponentModel.Description("Region")]
        Region = 7,

        /// <summary>The Plant State</summary>
        [ComponentModel.Description("Plant State")]
        PlantState = 8,

        /// <summary>The Plant City</summary>
        [ComponentModel.Description("Plant City")]
        PlantCity = 9,

        /// <summary>The Plant Type</summary>
        [ComponentModel.Description("Plant Type")]
        PlantType = 10,

        /// <summary>The Plant Configuration</summary>
        [ComponentModel.Description("Plant Configuration")]
        PlantConfiguration = 11,

        /// <summary>The Steam Turbine Max Load</summary>
        [ComponentModel.Description("Steam Turbine Max Load")]
        SteamTurbineMaxLoad = 12,

        /// <summary>The Plant Max Load</summary>
        [ComponentModel.Description("Plant Max Load")]
        PlantMaxLoad = 13,

        /// <summary>The Plant Capacity Factor</summary>
        [ComponentModel.Description("Plant Capacity Factor")]
        PlantCapacityFactor = 14,

        /// <summary>The Design BP</summary>
        [ComponentModel.Description("Design BP")]
        DesignBp = 15,

        /// <summary>The Design Duty</summary>
        [ComponentModel.Description("Design Duty")]
        DesignDuty = 16,

        /// <summary>The Design Steam Flow</summary>
        [ComponentModel.Description("Design Steam Flow")]
        DesignSteamFlow = 17,

        /// <summary>The Design CW Temp In</summary>
        [ComponentModel.Description("Design CW Temp In")]
        DesignCwTempIn = 18,

        /// <summary>The Design Differential Pressure</summary>
        [ComponentModel.Description("Design Differential Pressure")]
        DesignDifferentialPressure = 19,

        /// <summary>The Design Water Velocity</summary>
        [ComponentModel.Description("Design Water Velocity")]
        DesignWaterVelocity = 20,

        /// <summary>The Design Water Flow</summary>
        [ComponentModel.Description("Design Water Flow")]
        DesignWaterFlow = 21,

        /// <summary>The Extraction Steam</summary>
        [ComponentModel.Description("Extraction Steam")]
        ExtractionSteam = 22,

        /// <summary>The Design CF</summary>
        [ComponentModel.Description("Design CF")]
        DesignCf = 23,

        /// <summary>The Design Ua</summary>
        [ComponentModel.Description("Design Ua")]
        DesignUa = 24,

        /// <summary>The Design Wet Bulb</summary>
        [ComponentModel.Description("Design Wet Bulb")]
        DesignWetBulb = 25,

        /// <summary>The Tube Metallurgy</summary>
        [ComponentModel.Description("Tube Metallurgy")]
        TubeMetallurgy = 26,

        /// <summary>The Tube Od</summary>
        [ComponentModel.Description("Tube OD")]
        TubeOd = 27,

        /// <summary>The Tube Wall Gauge</summary>
        [ComponentModel.Description("Tube Wall Gauge")]
        TubeWallGauge = 28,

        /// <summary>The Tube Effective Length</summary>
        [ComponentModel.Description("Tube Effective Length")]
        TubeEffectiveLength = 29,

        /// <summary>The No Off Unplugged Tubes</summary>
        [ComponentModel.Description("No. of Unplugged Tubes")]
        NoOfUnpluggedTubes = 30,

        /// <summary>The No Off Passes</summary>
        [ComponentModel.Description("No. of Passes")]
        NoOfPasses = 31,

        /// <summary>The Baseline CF</summary>
        [ComponentModel.Description("Baseline CF%")]
        BaselineCf = 32,

        /// <summary>The Selected CF</summary>
        [ComponentModel.Description("Selected CF%")]
        SelectedCf = 33,

        /// <summary>The No of Total Tubes</summary>
        [ComponentModel.Description("No. of Total tubes")]
        NoOfTotaltubes = 34,

        /// <summary>The No off Shells</summary>
        [ComponentModel.Description("No. of shells")]
        NoOfShells = 35,

        /// <summary>The Condenser Sqft</summary>
        [ComponentModel.Description("Condenser sqft")]
        CondenserSqft = 36,

        /// <summary>The Design LMTD</summary>
        [ComponentModel.Description("LMTD")]
        DesignLmtd = 37,

        /// <summary>The Number Of Pressures</summary>
        [ComponentModel.Description("Number of Pressures")]
        NumberOfPressures = 38,

        /// <summary>The Plant Fuel Source</summary>
        [ComponentModel.Description("Plant Fuel Source")]
        PlantFuelSource = 39,

        /// <summary>The ExpectedUnitHeatRate</summary>
        [ComponentModel.Description("Expected Unit Heat Rate")]
        ExpectedUnitHeatRate = 40,

        /// <summary>The AverageFuelCosts</summary>
        [ComponentModel.Description("Average Fuel Costs")]
        AverageFuelCosts = 41,

        /// <summary>The Co2EmmissionsCosts</summary>
        [ComponentModel.Description("CO2 Emmissions Costs")]
        Co2EmmissionsCosts = 42,

        /// <summary>The InertUpper</summary>
        [ComponentModel.Description("Inert Upper")]
        InertUpper = 43,

        /// <summary>The InertLower</summary>
        [ComponentModel.Description("Inert Lower")]
        InertLower = 44,

        /// <summary>The TaggedUpper</summary>
        [ComponentModel.Description("Tagged Upper")]
        TaggedUpper = 45,

        /// <summary>The TaggedLower</summary>
        [ComponentModel.Description("Tagged Lower")]
        TaggedLower = 46,

        /// <summary>The ConductivityUpper</summary>
        [ComponentModel.Description("Conductivity Upper")]
        ConductivityUpper = 47,

        /// <summary>The ConductivityLower</summary>
        [ComponentModel.Description("Conductivity Lower")]
        ConductivityLower = 48,

        /// <summary>The PhUpper</summary>
        [ComponentModel.Description("pH Upper")]
        PhUpper = 49,

        /// <summary>The PhLower</summary>
        [ComponentModel.Description("pH Lower")]
        PhLower = 50,

        /// <summary>The OrpUpper</summary>
        [ComponentModel.Description("ORP Upper")]
        OrpUpper = 51,

        /// <summary>The OrpLower</summary>
        [ComponentModel.Description("ORP Lower")]
        OrpLower = 52,

        /// <summary>The minimum load</summary>
        [ComponentModel.Description("Min Load")]
        MinLoad = 53,

        /// <summary>The maximum load</summary>
        [ComponentModel.Description("Max Load")]
        MaxLoad = 54,

        /// <summary>The start date</summary>
        [ComponentModel.Description("Start Date")]
        StartDate = 55,

        /// <summary>The end date</summary>
        [ComponentModel.Description("End Date")]
        EndDate = 56
    }

    ///<summary>
    /// Heat Exchanger DesignParameter version
    /// </summary>
    public enum HEDesignPropertiesUIType
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The Fluid Name
        /// </summary>
        [ComponentModel.Description("Fluid Name")]
        FluidName = 1,

        /// <summary>
        /// The Flow Total
        /// </summary>
        [ComponentModel.Description("Flow Total")]
        FlowTotal = 2,

        /// <summary>
        /// The Temperature in
        /// </summary>
        [ComponentModel.Description("Temperature in")]
        Temperaturein = 3,

        /// <summary>
        /// The TemperatureOut
        /// </summary>
        [ComponentModel.Description("Temperature Out")]
        TemperatureOut = 4,

        /// <summary>
        /// The Inlet Pressure
        /// </summary>
        [ComponentModel.Description("Inlet Pressure")]
        InletPressure = 5,

        /// <summary>
        /// The Velocity
        /// </summary>
        [ComponentModel.Description("Velocity")]
        Velocity = 6,

        /// <summary>
        /// The Press Drop allow/calc
        /// </summary>
        [ComponentModel.Description("Press Drop Allow/Calc")]
        PressDropAllowCalc = 7,

        /// <summary>
        /// The Fouling Factor
        /// </summary>
        [ComponentModel.Description("Fouling Factor")]
        FoulingFactor = 8,

        /// <summary>
        /// The number of passes per shell
        /// </summary>
        [ComponentModel.Description("Number of Passes per Shell")]
        HeatExchangerNumberofPassesperShell = 9,

        /// <summary>
        /// The Surface area
        /// </summary>
        [ComponentModel.Description("Surface Area")]
        SurfaceArea = 10,

        /// <summary>
        /// The Heat Exchanged
        /// </summary>
        [ComponentModel.Description("Heat Exchanged")]
        HeatExchanged = 11,

        /// <summary>
        /// The LMTD (Corrected)
        /// </summary>
        [ComponentModel.Description("LMTD (corrected)")]
        LMTDCorrected = 12,

        /// <summary>
        /// The Service Coeff
        /// </summary>
        [ComponentModel.Description("Service Coeff.")]
        ServiceCoeff = 13,

        /// <summary>
        /// The Service Coeff (Clean)
        /// </summary>
        [ComponentModel.Description("Service Coeff. (Clean)")]
        ServiceCoeffClean = 14,

        /// <summary>
        /// The Number of Tubes
        /// </summary>
        [ComponentModel.Description("Number of Tubes")]
        HeatExchangerNumberofTubes = 15,

        /// <summary>
        /// The Tube Outer Diameter
        /// </summary>
        [ComponentModel.Description("Tube Outer Diameter")]
        TubeOuterDiameter = 16,

        /// <summary>
        /// The Tube BWG
        /// </summary>
        [ComponentModel.Description("Tube BWG")]
        HeatExchangerTubeBWG = 17,

        /// <summary>
        /// The Tube Length
        /// </summary>
        [ComponentModel.Description("Tube Length")]
        TubeLength = 18,

        /// <summary>
        /// The Shell ID
        /// </summary>
        [ComponentModel.Description("Shell ID")]
        ShellID = 19,

        /// <summary>
        /// The Baffle Cut(%d
        /// </summary>
        [ComponentModel.Description("Baffle Cut (%d)")]
        BaffleCutPercentaged = 20,

        /// <summary>
        /// The Baffle Spacing
        /// </summary>
        [ComponentModel.Description("Baffle Spacing")]
        BaffleSpacing = 21,

        /// <summary>
        /// The Tube Pitch
        /// </summary>
        [ComponentModel.Description("Tube Pitch")]
        TubePitch = 22,

        /// <summary>
        /// The CoolingSide
        /// </summary>
        [ComponentModel.Description("Cooling Side")]
        CoolingSide = 23,

        /// <summary>
        /// The CoolingDirection
        /// </summary>
        [ComponentModel.Description("Cooling Direction")]
        CoolingDirection = 24
    }

    ///<summary>
    /// Asset Type
    /// </summary>
    public enum OmniNotDeletableAssetType
    {
        /// <summary>
        /// The Caster
        /// </summary>
        [ComponentModel.Description("Caster")]
        Caster = 94,

        /// <summary>
        /// The Screen
        /// </summary>
        [ComponentModel.Description("Screen")]
        Screen = 108,

        /// <summary>
        /// The surface condenser
        /// </summary>
        [ComponentModel.Description("Condenser")]
        SurfaceCondenser = 122,

        /// <summary>
        /// The shell and tub heat exchanger
        /// </summary>
        [ComponentModel.Description("Heat Exchanger")]
        ShellAndTubHeatExchanger = 156,

        /// <summary>
        /// The plate frame heat exchanger
        /// </summary>
        [ComponentModel.Description("Plate and Frame Heat Exchanger")]
        PlateAndFrameHeatExchanger = 142,

        /// <summary>
        /// The amine unit
        /// </summary>
        [ComponentModel.Description("Amine Unit")]
        AmineUnit = 292,

        /// <summary>
        /// The spray water
        /// </summary>
        [ComponentModel.Description("Contact System")]
        SprayWater = 413,

        /// <summary>
        /// The air separation unit
        /// </summary>
        [ComponentModel.Description("Air Separation Unit")]
        AirSeparationUnit = 419,

        /// <summary>
        /// The ScalePit
        /// </summary>
        [ComponentModel.Description("Scale Pit")]
        ScalePit = 413,

        /// <summary>
        /// The sand filter
        /// </summary>
        [ComponentModel.Description("Sand Filter")]
        SandFilter = 414,

        /// <summary>
        /// The CompressorStage
        /// </summary>
        [ComponentModel.Description("Compressor Stage")]
        CompressorStage = 419,

        /// <summary>
        /// The absorber
        /// </summary>
        [ComponentModel.Description("Absorber")]
        Absorber = 292,

        /// <summary>
        /// The regenerator
        /// </summary>
        [ComponentModel.Description("Regenerator")]
        Regenerator = 293,

        /// <summary>
        /// The Steam Turbine
        /// </summary>
        [ComponentModel.Description("Steam Turbine")]
        SteamTurbine = 276,

        /// <summary>
        /// The Heat Recovery Steam Generator
        /// </summary>
        [ComponentModel.Description("Heat Recovery Steam Generator")]
        HeatRecoverySteamGenerator = 281,

        /// <summary>
        /// The Gas Turbine
        /// </summary>
        [ComponentModel.Description("Gas Turbine")]
        GasTurbine = 278,

        /// <summary>
        /// The pump
        /// </summary>
        [ComponentModel.Description("Pump")]
        Pump = 138,

        /// <summary>
        /// The steam header
        /// </summary>
        [ComponentModel.Description("Steam Header")]
        SteamHeader = 280
    }

    ///<summary>
    /// Heat Exchanger Property Calculation Type
    /// </summary>
    public enum OmniHXPropertyType
    {
        /// <summary>The cooling side</summary>
        Cooling,

        /// <summary>The heating side</summary>
        Heating
    }
}
