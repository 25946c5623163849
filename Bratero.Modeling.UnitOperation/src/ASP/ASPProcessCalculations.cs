namespace Bratero.Modeling.UnitOperation.ASP
{
    using System;
    using System.Collections.Generic;
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Velrirel.Core;
    using Velrirel.Numerics.SI;

    /// <summary>
    /// Sizes one activated-sludge stage from ASPInputParameters, in Design or OperatingData mode.
    /// Steps share state through fields, so Calculate must run once per instance in its set order;
    /// warnings are appended to the caller's Messages list.
    /// </summary>
    public class ASPProcessCalculations
    {
        #region Constants

        /// <summary>
        /// Mixed-liquor dissolved oxygen used only in the nitrifier Monod term; a value of 2 gives
        /// a DO factor of 2/(K0+2).
        /// </summary>
        private const double DO = 2; //mgO2/L

        // Conversion from Physics: Amount of air at normal conditions (20°C/273.15+20K and 101325Pa)
        private const double MASS_PER_LITER_OF_AIR_NORMAL_CONDITIONS = 1293.49 / 1000; //g/L (also called density of air?)

        #endregion Constants

        #region Fields

        private readonly Temperature TEMPERATURE20C = new Temperature(20, Temperature.Subunit.Celsius);

        private readonly Temperature REFTEMPERATURE = new Temperature(12, Temperature.Subunit.Celsius);

        // Water density
        private readonly Density REFDENSITY = new Density(1e3, Density.Subunit.kilogram_per_cubic_meter);

        /// <summary>
        /// Net nitrifier growth rate after decay at feed temperature. Set by CalcSpecificGrowthRate
        /// and read by SludgeRetentionTime, so that method must run first.
        /// </summary>
        private ReciprocalTime µn;
        private ReciprocalTime kdn;
        private Density mS;
        private ChemicalOxygenDemand mS0_or_bCOD;
        /// <summary>
        /// Total daily biomass production (heterotrophs, decay products and nitrifiers). Later
        /// steps use it for nitrogen, oxygen, phosphorus and tank volume.
        /// </summary>
        private MassRate mTotalPXBio;
        private Volume mAerationTankVolume;
        /// <summary>
        /// Ratio of biological plus inert VSS production to total solids production. It scales MLSS
        /// down to MLVSS in the F/M ratio.
        /// </summary>
        private double mFractionOfVSS;
        private MassRate mPXVSS;
        /// <summary>
        /// Capacity for all blower trains; CalculateBlowerPower divides it over the duty blowers.
        /// </summary>
        private double mTotalRequiredAirBlowerCapacity;
        public ReciprocalTime Lorg;
        public double P2_ABS;
        public double AlkalinityToBeAddedPpmAsCaCO3;

        #endregion Fields

        #region Properties

        private ASPInputParameters mParameters { get; set; }
        public List<Message> Messages { get; set; }

        #endregion Properties

        #region ASPConstructor

        /// <summary>
        /// Keeps references to both arguments, so messages added during Calculate appear in the
        /// caller's list.
        /// </summary>
        public ASPProcessCalculations(ASPInputParameters parameters, List<Message> messages) //constructor 
        {
            this.mParameters = parameters;
            this.Messages = messages;
        }
        #endregion ASPConstructor

        #region ASPReferenceVariables

        //1. Sludge retention time
        public Time RecommendedSRT { get; set; }

        //5. Sludge wasting flow (Qw)
        public VolumeRate SludgeWastingFlow { get; set; }

        //6. Soluble BOD in effluent
        public Dosage AssumeSBODe { get; set; }

        //10. Alkalinity Used for Nitrification 

        public double AlkalinityUsedForNitrification //7.14 gramsCaCO3 / g NOxN destroyed ==> of mgCaCO3/L per mgNO3/L 
        {
            get; set;
        }

        public double InfluentAlkalinity { get; set; }
        public MassRate SludgeWastingMassRate { get; set; }
        public double EstimateTPInEffluent { get; set; }
        public double NOx { get; set; }
        public double InfluentInertTSS { get; set; }


        public double EffluentAlkalinity { get; set; }

        public Volume SelectedDesignAerationTankVolume { get; set; }
        public Time HRT { get; set; }
        public ReciprocalTime FM { get; set; }
        public double StandardOxygenTransferRate { get; set; }

        //13. Blower Power Requirements

        public double TotalRequiredAirBlowerCapacity { get; set; }
        public double Pw { get; set; }
        public MassRate MassrateOfAlkalinityToBeAddedAsCaCO3 { get; set; }
        public BiologicalOxygenDemand5Day BOD { get; set; }
        public double R { get; set; } //Selection of Recirculation ratio
        public double Use2 { get; set; } //for calculating clarifier size
        public Velocity SurfaceLoadingRate { get; set; } //for calculating clarifier size
        #endregion ASPReferenceVariables

        #region Methods

        /// <summary>
        /// The ASP calculations are done in the following steps:
        /// -----------------------------------------------------------------------------------
        /// 1.    Sludge Retention Time (SRT), % Safety Factor =4 (can be changed)
        /// 1)    Calculate SRT
        /// 2)    Select SRT.  SRT is recommended value. Value of SRT can be changed by user to Safety factor of 4.
        /// 2.    Microorganism Yield (Px, Px-vss, g/m3)
        /// 3.    NOx production (mg/L)
        /// 4.    Mass of VSS and TSS in the aeration basin (kg)
        /// 5.    Volumetric Process Loading (kgVSS/day.m3), food to mass ratio (kgBOD/kgVSS.dayr(f/by M ratio)
        /// 6.    Detention Time (hr)
        /// 7.    Soluble BOD in effluent (mg/L)
        /// 8.    Effluent TP (mgP/L)
        /// 9.    Oxygen requirement (kgO2/d)
        /// 10.   Required Alkalinity (as CaCO3)(mg/l)
        /// 11.   Size of Clarifiers
        /// 12.   Parameters for sizing air blower (P2,Pw, O2Transfer Rates)
        /// 13.   Minimum Alkalinity in effluent
        /// 14.   Optimization Calculations
        /// 15.   Check Ratio of BODc:TP
        /// -----------------------------------------------------------------------------------
        /// </summary>
        /// <param name="feedStream"></param>
        internal void Calculate(Stream feedStream)
        {
            // Must run before SludgeRetentionTime, which reads µn, and before BiomassProduction,
            // which reads kdn.
            CalcSpecificGrowthRate(feedStream);
            // Step#1 Sludge Retention Time.
            SludgeRetentionTime(feedStream);

            // Step#2 Microorganism Yield.
            BiomassProduction(feedStream);

            // Step#3: NOx production (mg/L)
            CalculateAmountOfNitrogenOxidizedToNitrate(feedStream);

            //Step 4: Mass of VSS and TSS in the aeration basin (kg)
            MassOfVSSAndTSSInTheAerationBasin(feedStream);

            //Step 6: Detention Time (hr)
            CalculateDetentionTime(feedStream);

            //Step 5: Volumetric Process Loading (kgVSS/day.m3)
            //also include food to mass ratio (kgBOD/kgVSS.dayr(f/by M ratio)
            CalculateFByMAndBODVolumetricLoading(feedStream);

            //Step 9: Oxygen requirement (kgO2/d) 
            CalculateO2Demand(feedStream);

            //Step 12:Parameters for sizing air blower (P2,Pw, O2Transfer Rates)

            CalculateBlowerPower();



            // Step 10: Alkalinity (as CaCO3) required for making up the effluent to be no lower than the lowest acceptable level (mg/l);

            CheckAlkalinity(feedStream);


            // Step 7: Soluble BOD in effluent (7)
            EstimateEffluentBOD();

            // Step 15: Check Ratio of BODt:TP as 25:1; 7
            CheckNP(feedStream);

            // Step 11: Size of Clarifiers 10
            DetermineSizeOfClarifier(feedStream);

            // Step 13: Check Minimum Alkalinity in effluent after adding alkalinity to WAS.
            ValidateAlkalinityForNitrification();

        }
        /// <summary>
        /// Clears the alkalinity dose only when nitrification uses less than the influent's surplus
        /// over the minimum effluent level. It runs last so it can override CheckAlkalinity.
        /// EffluentAlkalinity is left unchanged.
        /// </summary>
        private void ValidateAlkalinityForNitrification()
        {
            //Step 13: Alkalinity (as CaCO3) required for making up the effluent to be no lower than the lowest acceptable level (mg/l);
            if (this.AlkalinityUsedForNitrification < this.InfluentAlkalinity - this.mParameters.MinimumEffluentAlkalinity[SpeciesSubunit.MassFraction])
            {
                this.AlkalinityToBeAddedPpmAsCaCO3 = 0;
                this.MassrateOfAlkalinityToBeAddedAsCaCO3 = MassRate.Zero;
            }
        }
        #region CalcSpecificGrowthRate
        /// <summary>
        /// Specific growth rate of organism and Kd (decay rate) is dependent on temperature and need to be 
        /// calculated using an equation.  Without these, nitrogen deficient will not be calculated correctly.  
        /// 
        /// µ = µm θ(T-20)
        /// Kd = Kd(20)θ(T-20)
        /// Kn = Kn(20)θ(T-20)
        /// </summary>
        /// <param name="feedStream"></param>
        private void CalcSpecificGrowthRate(Stream feedStream)
        {
            // Arrhenius-type correction: each rate is its 20 °C value times θ^(T−20). For example,
            // at 12 °C with θ = 1.07 the factor is 1.07^−8 ≈ 0.58.
            ReciprocalTime UOnMax = mParameters.µmn * Math.Pow(mParameters.θForµmn, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);
            double ConstAmmonium = mParameters.Kn20AsNH4_N[Density.Subunit.milligram_per_liter] * Math.Pow(mParameters.θForKn, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);
            this.kdn = mParameters.Kdn20 * Math.Pow(mParameters.θForKdn, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);
            // Monod terms on effluent ammonia and on DO, minus decay. If decay exceeds growth, µn
            // is zero or negative, and the SRT derived from it is infinite or negative.
            this.µn = UOnMax * mParameters.EffluentAmmonia[SpeciesSubunit.Ppm] / (ConstAmmonium + mParameters.EffluentAmmonia[SpeciesSubunit.Ppm]) //Ammonia-N Concentration.
                * (DO / (mParameters.K0[Density.Subunit.milligram_per_liter] + DO)) - kdn; //kdn = Kdn20 * (θForkdn)^T-20
        }
        #endregion CalcSpecificGrowthRate

        #region Step1. SludgeRetentionTime

        private void SludgeRetentionTime(Stream feedStream)
        {
            //1. Sludge retention time; % Safety Factor =4 (can be changed)
            if (this.mParameters.CalculationMode == ASPCalculationModes.EffluentSpecification)
            {
                #region SludgeRetentionTime Calculation

                // SRT for nitrifiers: the inverse of net growth rate times the safety factor. For
                // example, µn = 0.25/d with factor 4 gives 16 d.
                Time SRTAmonium = (1 / this.µn) * mParameters.SafetyFactorForSRT;
                ReciprocalTime µOMax = this.mParameters.µm * Math.Pow(this.mParameters.θForµm, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]); //Specific growth rate of organisms
                // This correction uses the fixed 12 °C reference temperature, not the feed
                // temperature.
                Density ConstSBOD = this.mParameters.HalfVelocityConstant * Math.Pow(this.mParameters.θForKs, (REFTEMPERATURE - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);
                ReciprocalTime KdOrganic = this.mParameters.Kd20 * Math.Pow(this.mParameters.θForKd, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);

                ReciprocalTime µ = µOMax * this.mParameters.EffluentSBOD[SpeciesSubunit.Ppm] / (ConstSBOD[Density.Subunit.milligram_per_liter] + this.mParameters.EffluentSBOD[SpeciesSubunit.Ppm]) * //Daily HeoroTroph Growth Rate
                            (feedStream.Temperature[Temperature.Subunit.Celsius] / (this.mParameters.K0[Density.Subunit.milligram_per_liter] + feedStream.Temperature[Temperature.Subunit.Celsius])) - KdOrganic;
                Time SRTBiomassGrowth = 1 / µ * this.mParameters.SafetyFactorForSRT;

                // Check if the influent NH4-N contains ammonia at zero or negative levels, or if the influent SBOD contains soluble BOD is zero? 
                if (this.mParameters.EffluentAmmonia[SpeciesSubunit.Ppm] == 0)
                {
                    this.RecommendedSRT = SRTBiomassGrowth; //Transfer what we know as SRT.
                }
                else if (this.mParameters.EffluentSBOD == SuspendedBiologicalOxygenDemand5Day.Zero)//Transfer
                {
                    this.RecommendedSRT = SRTAmonium; //Transfer
                }
                else
                {
                    // The longer SRT governs, so both the nitrifiers and the heterotrophs are
                    // retained.
                    this.RecommendedSRT = SRTAmonium > SRTBiomassGrowth ? SRTAmonium : SRTBiomassGrowth;
                }
                #endregion SludgeRetentionTime Calculation
            }
            else
            {
                // Operating mode: SRT is the solids inventory divided by the wasting rate,
                // V·MLSS/(RAS·Qw). For example, 1000 m3 × 3000/8000 ÷ 25 m3/d gives 15 d.
                this.RecommendedSRT = mParameters.AerationBasinVolume * (mParameters.MLSS[SpeciesSubunit.MassFraction] / mParameters.RASConcentration[SpeciesSubunit.MassFraction]) / mParameters.WASFlow;
            }
        }
        #endregion Step1. SludgeRetentionTime


        #region Step2. BiomassProduction (Sludge Production)
        /// <summary>
        /// Biomass production from heterotrophic growth, biomass decay products and nitrifiers.
        /// </summary>
        /// <param name="feedStream"></param>
        private void BiomassProduction(Stream feedStream)
        {
            ReciprocalTime kdOrganic = this.mParameters.Kd20 * Math.Pow(this.mParameters.θForKd, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);
            ReciprocalTime µOMax = this.mParameters.µm * Math.Pow(this.mParameters.θForµm, (feedStream.Temperature - TEMPERATURE20C)[TemperatureInterval.Subunit.kelvin]);


            mS = (this.mParameters.HalfVelocityConstant) * (1.0 + this.RecommendedSRT * kdOrganic) / (this.RecommendedSRT * (µOMax - kdOrganic) - 1);
            // Biodegradable COD is taken as a fixed fraction of influent COD.
            this.mS0_or_bCOD = feedStream.Calculated.COD * mParameters.InfluentBCODByCOD[Percentage.Subunit.ratio];

            // Heterotroph yield on removed substrate, reduced by decay over the SRT. The division
            // by 1e6 converts mg/L times the feed mass rate into kg.
            MassRate px_Biomass_dt = mParameters.Y_VSSbyBOD * (feedStream.MassRate * this.mS0_or_bCOD[SpeciesSubunit.MassFraction] - feedStream.MassRate * this.mS[Density.Subunit.milligram_per_liter] / 1000000) / (1 + this.RecommendedSRT * kdOrganic);

            MassRate px_BiomassDecayProducts_vss_dt = (this.mParameters.Y_VSSbyBOD * this.mParameters.FD20 * (RecommendedSRT * kdOrganic)) //FD20: Mass VSS Temporarily Contributed by the Decay of MLSS/Mass BODc St 
                    * (feedStream.MassRate * this.mS0_or_bCOD[SpeciesSubunit.MassFraction] - feedStream.MassRate * this.mS[Density.Subunit.milligram_per_liter] / 1000000) //kg BOD/d
                    / (1 + this.RecommendedSRT * kdOrganic); //SRT is list in 1st item of this ASP excel sheet.

            TKN TKNAsN = this.mParameters.NOxByTKNRatio[Percentage.Subunit.ratio] * feedStream.Calculated.TKN;
            // Nitrifier production is based on the fraction of TKN assumed to be nitrified.
            MassRate Px_Nitrifier_dt = feedStream.MassRate * mParameters.Yn_VSSByNH4_N * TKNAsN / (1 + RecommendedSRT * kdn);

            mTotalPXBio = (px_Biomass_dt + px_BiomassDecayProducts_vss_dt + Px_Nitrifier_dt);

        }
        #endregion Step2. BiomassProduction

        #region Step3. CalculateAmountOfNitrogenOxidizedToNitrate (NOx Production=mg/L)

        private void CalculateAmountOfNitrogenOxidizedToNitrate(Stream feedStream)
        {

            if (mParameters.CalculationMode == ASPCalculationModes.EffluentSpecification)
            {
                // Nitrogen oxidised is influent minus effluent ammonia minus the nitrogen taken
                // into new biomass. The 120 × 1000 factor gives about 12% N in biomass, in mg/L.
                // For example, 40 − 1 − 6 gives 33 mg/L.
                NOx = feedStream.Calculated.TKN[SpeciesSubunit.Ppm] - this.mParameters.EffluentAmmonia[SpeciesSubunit.Ppm] - 120 * REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * mTotalPXBio / feedStream.MassRate;
            }
            else if (mParameters.CalculationMode == ASPCalculationModes.OperatingData)
            {
                // The test uses 0.12·Px/flow while the value uses 120·ρ·Px/flow. NOx is only set
                // when the test is positive, otherwise it is forced to zero.
                if ((feedStream.Calculated.TKN[SpeciesSubunit.Ppm] - this.mParameters.EffluentAmmonia[SpeciesSubunit.Ppm] - 0.12 * mTotalPXBio /
                        feedStream.MassRate) > 0)
                {
                    NOx = feedStream.Calculated.TKN[SpeciesSubunit.Ppm] - this.mParameters.EffluentAmmonia[SpeciesSubunit.Ppm] - 120 * REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * mTotalPXBio / feedStream.MassRate;
                }
                else
                {
                    NOx = 0;
                }
            }


            // A negative NOx in Design mode means there is not enough TKN for biomass growth. The
            // message reports the TKN that would be required.
            if (NOx < 0)
            {
                double requiredTKN_N = this.mParameters.EffluentAmmonia[SpeciesSubunit.Ppm] + 120 * REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * mTotalPXBio / feedStream.MassRate;
                Messages.Add(new Message(MessageType.Error, string.Format(Bratero.Modeling.UnitOperation.Resources.ErrorStrings.ASP_TKNExeption, requiredTKN_N)));
            }
        }
        #endregion Step: Determine_Nitrogen_Balance

        #region Step_4_CalculateMassOfVSS_and_TSS_In_AerationBasin
        //********************************
        //**** Folder55, Module19 *******
        //********************************
        private void MassOfVSSAndTSSInTheAerationBasin(Stream feedStream)
        {




            // New VSS/TSS ratio.
            double COD = feedStream.Calculated.COD[SpeciesSubunit.Ppm];
            double BOD = COD / this.mParameters.InfluentbCODByBOD[Percentage.Subunit.ratio];
            double SCOD = this.mParameters.SCODByCOD[Percentage.Subunit.ratio] * COD;
            double SBOD = this.mParameters.SBODByBOD[Percentage.Subunit.ratio] * BOD;
            // Ratio of particulate biodegradable COD to particulate COD. When all COD is soluble,
            // f2 = 1 to avoid dividing by zero, which makes the inert TSS zero.
            double f2 = (COD == SCOD) ? 1 : this.mParameters.InfluentbCODByBOD[Percentage.Subunit.ratio] * (BOD - SBOD) / (COD - SCOD);

            double influentInertTSS = ((1 - f2) * feedStream.Nonconventional.TSS[SpeciesSubunit.Ppm] * this.mParameters.InfluentVSSByTSSRatio[Percentage.Subunit.ratio]);
            // VSS due of the increase in MLSS and the influent TSS.
            this.mPXVSS = this.mTotalPXBio + feedStream.MassRate * influentInertTSS / (REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * 1000);

            // Step4.3
            // MLSS_kg/
            double influentVSS = feedStream.Nonconventional.TSS[SpeciesSubunit.Ppm] * this.mParameters.InfluentVSSByTSSRatio[Percentage.Subunit.ratio];
            MassRate PXvss = this.mTotalPXBio / this.mParameters.VSSByTSS[Percentage.Subunit.ratio] +
                             feedStream.MassRate * influentInertTSS / (REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * 1000) +
                             feedStream.MassRate * (feedStream.Nonconventional.TSS[SpeciesSubunit.Ppm] - influentVSS) / (REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * 1000);
            // Tss due to the increase in MLSS and the influent TSS.
            this.InfluentInertTSS = feedStream.Nonconventional.TSS[SpeciesSubunit.Ppm] - influentVSS;
            // Used later as the MLVSS fraction in the F/M ratio.
            this.mFractionOfVSS = mPXVSS / PXvss;

            // Step4.4. Mass of VSS and Tss in the aeration basin.
            this.mAerationTankVolume = new Volume(PXvss[MassRate.Subunit.gram_per_day] * this.RecommendedSRT[Time.Subunit.day] / this.mParameters.MLSS[SpeciesSubunit.Ppm], Volume.Subunit.cubic_meter);

            // Design the tank.
            if (mParameters.CalculationMode == ASPCalculationModes.EffluentSpecification)
            {

                // Add a 5% safty factor for the volume.
                this.SelectedDesignAerationTankVolume = new Volume(MathExt.Ceiling(this.mAerationTankVolume[Volume.Subunit.cubic_meter] * 1.05, 500.0), Volume.Subunit.cubic_meter);

            }
            else if (this.mParameters.AerationBasinVolume > Volume.Zero)
            {
                // Step 1-2      
                this.SelectedDesignAerationTankVolume = this.mParameters.AerationBasinVolume;

            }

            // Fixed in design mode;
            this.SludgeWastingFlow = this.SelectedDesignAerationTankVolume *
                              (this.mParameters.MLSS[SpeciesSubunit.Ppm] /
                               this.mParameters.RASConcentration[SpeciesSubunit.Ppm]) / this.RecommendedSRT; //This.RecommendedSRT in Design Mode = Mandetory Lower SRT, So the system is always implemented with the minimum SRT 

            // Converts the wasting volume flow into a mass rate using the given sludge density.
            this.SludgeWastingMassRate = this.SludgeWastingFlow * this.mParameters.SludgeDensityAt90PercentWater;


        }
        #endregion Step_4_CalculateMassOfVSS_and_TSS_In_AerationBasin

        #region Step5_Detention Time
        /// <summary>
        /// Step 5: Calculate Detention Time
        /// </summary>
        /// <param name="feedStream"></param>
        private void CalculateDetentionTime(Stream feedStream)
        {
            // Hydraulic Retention Time; step5.
            this.HRT = this.SelectedDesignAerationTankVolume / (feedStream.MassRate / feedStream.Calculated.Density);
        }
        #endregion Step5_Detention Time

        #region Step6_VolumetricProcessLoading
        /// <summary>
        /// Volumetric Process Loading (kgVSS/day.m3), Food to Mass Ratio (kgBOD/kgVSS.day)
        /// </summary>
        /// <param name="feedStream"></param>
        private void CalculateFByMAndBODVolumetricLoading(Stream feedStream)
        {
            double COD = feedStream.Calculated.COD[SpeciesSubunit.Ppm];
            double BOD = COD / this.mParameters.InfluentbCODByBOD[Percentage.Subunit.ratio];

            //m3VSS/Day = kgBOD/day x mg/kg / (mgCOD/L x k)
            this.FM = (ReciprocalTime)(feedStream.MassRate / REFDENSITY * BOD / (this.mParameters.MLSS[SpeciesSubunit.Ppm] * this.mAerationTankVolume * this.mFractionOfVSS));
            this.Lorg = (ReciprocalTime)(feedStream.MassRate / REFDENSITY * BOD / (this.SelectedDesignAerationTankVolume * 1000));
        }
        #endregion Step: Volumetric Process Loading

        #region Step7_CalculateO2Demand
        /// <summary>
        /// O2 Demand (Required Oxygen/Aeration Requirement)
        /// </summary>
        /// <param name="feedStream"></param>
        private void CalculateO2Demand(Stream feedStream)
        {
            //O2Demand (kg/hr)  = InfluentCOD -EffluentCOD(kg/hr)-(1.42)NetBiomassProductionRate
            //                         +(4.33)NO3-N removedRate

            MassRate oToDlMass_t = feedStream.MassRate * this.mS0_or_bCOD[SpeciesSubunit.MassFraction] -
                                   feedStream.MassRate * this.mS[Density.Subunit.milligram_per_liter] / 1000000 -
                                   1.42 * this.mTotalPXBio +
                                   4.33 * feedStream.MassRate * NOx / (feedStream.Calculated.Density[Density.Subunit.kilogram_per_cubic_meter] * 1000);

            double waterDepth = (this.mParameters.WaterDepthInAeration - this.mParameters.HeightFromAeratorToBottom)[Length.Subunit.meter], //Difference between liquid surface and aeration height
                   o2 = 4d; //(%)
            Length ha = (this.mParameters.WaterDepthInAeration - this.mParameters.HeightFromAeratorToBottom) * o2;

            // Oxygen fraction in exiting air, from the transfer fraction (4% per metre of diffuser
            // submergence).
            double φox = 21 * (100 - ha[Length.Subunit.meter]) / (79 + 21 * (100 - ha[Length.Subunit.meter]) / 100),

                //Oxygen transfer in clean water with FoulingFactor=0.7-0.9 
                DSP20C = this.mParameters.DissolvedOxygenSaturationConcentrationAt20C[SpeciesSubunit.Ppm] * 0.5 * ((this.mParameters.PatmH + waterDepth) / this.mParameters.PatmH + φox / 21),

                DSP12C = this.mParameters.DissolvedOxygenSaturationConcentrationAt12C[SpeciesSubunit.Ppm] * 0.5 * ((this.mParameters.PatmH + waterDepth) / this.mParameters.PatmH + φox / 21);

            // Standard O2 Transfer Rate = O2 Demand (kg/day) x DSP20C (mg/L)/αx DiffuserFoulingFactor x (P x DSP12C - RD.O.)
            this.StandardOxygenTransferRate = oToDlMass_t[MassRate.Subunit.kilogram_per_second] * (DSP20C / (this.mParameters.Alphaα * this.mParameters.DiffuserFoulingFactor * (this.mParameters.Betaβ * DSP12C - this.mParameters.DissolvedOxygen[SpeciesSubunit.Ppm]))) *
                                  Math.Pow(1.024, 20 - feedStream.Temperature[Temperature.Subunit.Celsius]);

            double h = this.StandardOxygenTransferRate / ha[Length.Subunit.meter] * 100; //Standard Oxygen Transfer Rate/

            // Air.Volume.
            double
                // Volume of oxygen per unit mass (molar volume / molar mass of O2).
                ma = 1000d / 32 * 22.414,
                //Unit correction.
                Ma1000 = 1000 / ma,
                // Standard air mass flow rate to deliver O2 to mixed liquor [kg/h]
                Dt = h / Ma1000,
                Oχ_Air = 0.2094,
                numberOfBlowerTrains = 1d;

            // Calculate the total air blower capacity in mass flow rate [m3/day] by dividing O2 with weight fraction of O2 in air.
            this.TotalRequiredAirBlowerCapacity = Dt / Oχ_Air;

            mTotalRequiredAirBlowerCapacity = numberOfBlowerTrains * this.TotalRequiredAirBlowerCapacity;
        }
        #endregion Step7_CalculateO2Demand

        #region Step8_CalculateBlowerPower

        private void CalculateBlowerPower()
        {
            //FORMULAS USED
            //Pw = OTRxRwxTinx(1/29.7)x(1/Ap)x((P2/Pw)^0.283)-1)

            //Mass air flow per one blower [kg/s]
            double volumetricAirFlow = (this.mTotalRequiredAirBlowerCapacity / this.mParameters.NumberOfDutyBlowers) * Bratero.Modeling.UnitOperation.ASP.ASPProcessCalculations.MASS_PER_LITER_OF_AIR_NORMAL_CONDITIONS / 3600;

            // Discharge pressure [kPa]:
            Pressure patmH = Pressure.ISAPressure;
            double P1_kPa = patmH[Pressure.Subunit.kilopascal];
            // Discharge pressure is atmospheric plus the water column (depth × g gives kPa per
            // metre at 1000 kg/m3) plus diffuser and piping losses.
            P2_ABS = this.mParameters.WaterDepthInAeration[Length.Subunit.meter] * Acceleration.Gravity[Acceleration.Subunit.meter_per_second_squared] + this.mParameters.MaximumHeadLossDueToDiffuser[Pressure.Subunit.kilopascal] + this.mParameters.HeadLossDueToPiping[Pressure.Subunit.kilopascal] + P1_kPa;
            double massRate = volumetricAirFlow;

            //BHP= Assuming no allowance for auxiliary equipment, correction for inlet anf discharge temperature.and pressure drop through intercoolers and after coolers, etc., the air power Pw in bhp,is Pw(n)
            this.Pw = massRate * MolarHeatCapacity.UniversalGasConstant[MolarHeatCapacity.Subunit.joule_per_mole_kelvin] * this.mParameters.MaximumInletBlowerTemperature[Temperature.Subunit.kelvin] / (29.7 * this.mParameters.n * this.mParameters.Efficiency[Percentage.Subunit.ratio]) * (Math.Pow(P2_ABS / P1_kPa, 0.283) - 1);
        }

        #endregion Step8_CalculateBlowerPower

        #region Step9_Check & Adjust Alkalinity for Nitrification

        /// <summary>
        /// Calculate the amount of alkalinity that's being used in nitrification process against the effluent alkalinity level (7.1 gramCaCO3 / g NOx-N)
        /// If the effluent alkalinity value is getting low, add more alkalinity to sustain it at an acceptable level.
        /// </summary>
        private void CheckAlkalinity(Stream feedStream)
        {
            this.InfluentAlkalinity = feedStream.Calculated.HCO3[SpeciesSubunit.MilligramPerLiterAsCaCO3];

            // Nitrification uses 7.14 mg of alkalinity as CaCO3 per mg of N oxidised. For example,
            // 30 mg/L N uses 214 mg/L.
            this.AlkalinityUsedForNitrification = 7.14 * this.NOx; //7.14 gramsCaCO3 / g NOxN destroyed ==> of mgCaCO3/L per mgNO3/L 

            //Alkalinity (as CaCO3) required for making up the effluent to be no lower than the lowest acceptable level (mg/l);
            var alkalInEffluentWOAddition = this.InfluentAlkalinity - this.AlkalinityUsedForNitrification;

            // The dose tops alkalinity up to the minimum level. For example, influent 250 − 214
            // leaves 36; a minimum of 70 needs 34 mg/L.
            if (this.mParameters.MinimumEffluentAlkalinity[SpeciesSubunit.MilligramPerLiterAsCaCO3] > alkalInEffluentWOAddition)
            {
                this.AlkalinityToBeAddedPpmAsCaCO3 = this.mParameters.MinimumEffluentAlkalinity[SpeciesSubunit.MilligramPerLiterAsCaCO3] - alkalInEffluentWOAddition;
            }
            else
            {
                this.AlkalinityToBeAddedPpmAsCaCO3 = 0;
            }
            this.MassrateOfAlkalinityToBeAddedAsCaCO3 = feedStream.MassRate * AlkalinityToBeAddedPpmAsCaCO3 / (REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] * 1000); //(kg/m3)(mg/L)
            // Effluent alkalinity is whichever is larger: the minimum level or the alkalinity left
            // after nitrification.
            this.EffluentAlkalinity = this.mParameters.MinimumEffluentAlkalinity[SpeciesSubunit.MilligramPerLiterAsCaCO3] > alkalInEffluentWOAddition ? this.mParameters.MinimumEffluentAlkalinity[SpeciesSubunit.MilligramPerLiterAsCaCO3] : alkalInEffluentWOAddition;
        }

        #endregion Step9_Check & Adjust Alkalinity for Nitrification

        #region Step10_Effluent Soluble BOD (5)

        ///<summary>
        ///To calculate BOD
        /// </summary>
        private void EstimateEffluentBOD()
        {
            //8. Effluent Soluble BOD(5)(S0-S)
            this.AssumeSBODe = new Dosage(this.mS[Density.Subunit.milligram_per_liter] / this.mParameters.InfluentbCODByBOD[Percentage.Subunit.ratio], SpeciesSubunit.Ppm);

            // Total effluent BOD is the soluble BOD plus the BOD of effluent VSS.
            this.BOD = new Bratero.Modeling.Species.BiologicalOxygenDemand5Day(AssumeSBODe[SpeciesSubunit.Ppm] + this.mParameters.VSSByTSS / this.mParameters.InfluentbCODByBOD * this.mParameters.EffluentTSS[SpeciesSubunit.Ppm], SpeciesSubunit.Ppm);

        }
        #endregion Step10_Calculate Effluent Soluble BOD (5)

        #region Step11_CheckBiodegradableNP

        /// <summary>
        ///To calculate Effluent TP (mgP/L)
        /// </summary>
        private void CheckNP(Stream feedStream)
        {
            // Biomass is taken to hold 1.6% phosphorus. If that uptake exceeds influent phosphate,
            // a message reports the phosphate needed with a 0.1 mg/L margin, and the effluent TP
            // estimate is not set.
            var PX_R = this.mTotalPXBio * 1.6 / 100;
            var PX_RMass = PX_R[MassRate.Subunit.kilogram_per_day] * 1000 * REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] / feedStream.MassRate[MassRate.Subunit.kilogram_per_day];
            if (PX_RMass > feedStream.Calculated.TotalPO4[SpeciesSubunit.PpmAsPO4])
            {
                // Molar mass of PO4 / molar mass of P.
                var amountOfPhosphateNeeded = (PX_RMass + 0.1) * 94.97126 / 30.97376;
                this.Messages.Add(new Message(MessageType.Error, string.Format(Bratero.Modeling.UnitOperation.Resources.ErrorStrings.ASP_TotalPhosphateExeption, amountOfPhosphateNeeded)));
            }
            else
            {
                this.EstimateTPInEffluent = feedStream.Calculated.TotalPO4[SpeciesSubunit.PpmAsPO4] - (PX_R * feedStream.Calculated.Density[Density.Subunit.kilogram_per_cubic_meter] * 1000) / feedStream.MassRate;
            }

            // Biomass is taken to hold 8% nitrogen. The message gives the TKN-N needed plus 0.1
            // mg/L.
            var PX_N = this.mTotalPXBio * 8 / 100;
            var PX_NMass = PX_N[MassRate.Subunit.kilogram_per_day] * 1000 * REFDENSITY[Density.Subunit.kilogram_per_cubic_meter] / feedStream.MassRate[MassRate.Subunit.kilogram_per_day];
            if (PX_NMass > feedStream.Calculated.TKN[SpeciesSubunit.Ppm])
            {
                var amountOfTKN_NNeeded = PX_NMass + 0.1;
                this.Messages.Add(new Message(MessageType.Error, string.Format(Bratero.Modeling.UnitOperation.Resources.ErrorStrings.ASP_TKNExeption, amountOfTKN_NNeeded)));
            }
        }
        #endregion Step11_Check BODc:TP

        #region Step13. DetermineSizeOfClarifier

        /// <summary>
        /// Size of clarifiers
        /// </summary>
        private void DetermineSizeOfClarifier(Stream feedStream)
        {
            if (this.mParameters.CalculationMode == ASPCalculationModes.EffluentSpecification)
            {
                // Recycle ratio from a mass balance: R = MLSS/(RAS − MLSS). For example,
                // 3000/(8000 − 3000) = 0.6. RAS must be greater than MLSS.
                this.R = (this.mParameters.MLSS[SpeciesSubunit.Ppm] /
                 (this.mParameters.RASConcentration[SpeciesSubunit.Ppm] - this.mParameters.MLSS[SpeciesSubunit.Ppm])); //20/(260-20)
                var Qm = feedStream.VolumeRate * (1 + R);
                var Areasurface = Qm / this.mParameters.ClarifierHydraulicSurfaceLoading;
                var Area = Areasurface / this.mParameters.NumberOfClarifiers;
                // Diameter of each clarifier from its area, d = 2√(A/π), rounded up to a whole
                // metre.
                var d = new Length(Math.Sqrt(Area[Area.Subunit.square_meter] / Math.PI) * 2, Length.Subunit.meter);
                this.Use2 = MathExt.Ceiling(d[Length.Subunit.meter], 1.0);
                // Solids loading in kg/m2·h uses the mixed-liquor flow including recycle. At 6 or
                // more a warning is added.
                if ((Qm[VolumeRate.Subunit.cubic_meter_per_day] * this.mParameters.MLSS[SpeciesSubunit.Ppm]) / 1000 / Areasurface[Area.Subunit.square_meter] / 24 >= 6)
                {
                    this.Messages.Add(new Message(MessageType.Error, Bratero.Modeling.UnitOperation.Resources.ErrorStrings.ASP_CheckSolidsLoading));
                }
            }
            else if (this.mParameters.CalculationMode == ASPCalculationModes.OperatingData)
            {
                R = (this.mParameters.MLSS[SpeciesSubunit.Ppm] /
                 (this.mParameters.RASConcentration[SpeciesSubunit.Ppm] -
                 this.mParameters.MLSS[SpeciesSubunit.Ppm])); //20/(260-20)
                var Qm = feedStream.VolumeRate * (1 + R);
                var Area = Math.PI * Length.Square(this.mParameters.ClarifierDiameter / 2.0);
                var totalArea = this.mParameters.NumberOfClarifiers * Area;
                // Surface loading uses the influent flow only, without recycle.
                this.SurfaceLoadingRate = (Velocity)(feedStream.VolumeRate / totalArea);
                if ((Qm[VolumeRate.Subunit.cubic_meter_per_day] * this.mParameters.MLSS[SpeciesSubunit.Ppm]) / 1000 / totalArea[Area.Subunit.square_meter] / 24 >= 6)
                {
                    this.Messages.Add(new Message(MessageType.Error, Bratero.Modeling.UnitOperation.Resources.ErrorStrings.ASP_CheckSolidsLoading));

                }
            }
        }
        #endregion Step13_DetermineSizeOfClarifier.
        #endregion Methods

    }
}
