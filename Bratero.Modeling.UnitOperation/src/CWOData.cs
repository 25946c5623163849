using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Class for storing all of the general properties of a CoolingWater Tower. 
    /// </summary>
    public class CWOData : UnitOperationData
    {
        #region Properties

        public Temperature BasinTemperature { get; set; }

        public Temperature ScaleTemperature { get; set; }

        public Temperature CorrosionTemperature { get; set; }

        public Velocity MildSteelAcceptableCorrosionRate { get; set; }

        public Volume SystemVolume { get; set; }

        public VolumeRate RecirculationRate { get; set; }

        public Chlorine FreeResidualChlorine { get; set; }

        /// <summary>
        /// A plain ratio with no unit type; per the constructor notes, an entered cycles value
        /// takes priority over estimating from system volume.
        /// </summary>
        public double CyclesOfConcentration { get; set; }

        /// <summary>
        /// When set, the constructor notes say makeup water is ignored for alkalinity cycles
        /// because chloride is assumed to be near sea water levels.
        /// </summary>
        public bool SeaWater { get; set; }

        /// <summary>
        /// Per the constructor notes, a steel caster skips corrosion calculations for stainless
        /// steel.
        /// </summary>
        public bool SteelCaster { get; set; }

        /// <summary>
        /// The tower serves an aluminum caster.
        /// </summary>
        public bool AluminumCaster { get; set; }

        /// <summary>
        /// The aluminum caster's mold body is cooled by the tower water.
        /// </summary>
        public bool AluminumMoldBody { get; set; }

        /// <summary>
        /// Used with basin volume to derive oxidizer or biocide dosing, according to the
        /// constructor notes.
        /// </summary>
        public Time HoldingTimeIndex { get; set; }

        public bool HasMildSteel { get; set; }

        public bool HasAdmiraltyBrass { get; set; }

        public bool HasCopperOrOtherCopperAlloys { get; set; }

        public bool HasGalvanizedSteel { get; set; }

        /// <summary>
        /// Stainless steel is reported only as a flag; any stainless present is assumed to be this
        /// grade.
        /// </summary>
        public bool HasSS304 { get; set; }

        /// <summary>
        /// As with SS304, any stainless present is assumed to be this grade when the flag is set.
        /// </summary>
        public bool HasSS316 { get; set; }

        public bool HasAluminum { get; set; }

        public bool HasSideStreamFilter { get; set; }

        public bool HighTempHeatFluxExchangers { get; set; }

        public bool HighEfficiencyFill { get; set; }

        public bool LowFlowOrShellSideExchangers { get; set; }

        public bool OpenDeckTower { get; set; }

        public bool MainlyMildSteelExchangerTubes { get; set; }

        public bool RifledTubes { get; set; }

        public bool NoMildSteelHeatExchanger { get; set; }

        public bool MicrobiallyInfluencedCorrosion { get; set; }

        public bool UnderDepositCorrosion { get; set; }

        public bool Pitting { get; set; }

        /// <summary>
        /// Treated as the predominant deposit, which is what the saturation indices judge according
        /// to the constructor notes.
        /// </summary>
        public bool CaCO3MineralDeposit { get; set; }

        public bool CaOrPO4MineralDeposit { get; set; }

        public bool SiO2MineralDeposit { get; set; }

        public bool MgSiO3MineralDeposit { get; set; }

        public bool FeCorrosionDeposit { get; set; }

        public bool WhiteRustCorrosionDeposit { get; set; }

        public bool SiltOrParticulates { get; set; }

        public bool PresenceOfSlime { get; set; }

        public bool PresenceOfAlgae { get; set; }

        public bool EvidenceOfSulfateReducingBacteria { get; set; }

        public bool SulfurSourProducts { get; set; }

        public bool HighTOC { get; set; }

        public bool AmmoniaOrAmineProducts { get; set; }

        public bool IsPowerPlant { get; set; }

        /// <summary>
        /// The measured value from the site monitor, held separately from FreeResidualChlorine.
        /// </summary>
        public Chlorine EffectiveFRC { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// E.g. Cooling Tower Operation - General Data tab
        /// </summary>
        /// <param name="unitOpID"> The Unit Operation ID </param>
        /// <param name="basinTemp"> The bulk water basin temperature </param>
        /// <param name="scaleTemp"> The bulk water temperature for alkalinity calculations </param>
        /// <param name="corrosionTemp"> The film temperature used for corrosion calculations </param>
        /// <param name="mildSteelAcceptableCorrosionRate"> The measyrede MS CR (typically < 2.0 mpy) </param>
        /// <param name="systemVolume"> System volume to estimate treatment firsts and default bleed rate </param>
        /// <param name="recirculationRate"> Watre flow to estimate exchanger tube water velocity for corrosion calculations </param>
        /// <param name="freeResidualChlorine"> Mole of free available chlorine </param>
        /// <param name="cyclesOfConcentration"> Bleed can be calculated from treatment rate - entering make up and bleed along entering cycles has priority over system volume or ignored. </param>
        /// <param name="seaWater"> Chloride is at ~18000 mg/L if True makup water is ignored to calculate alkalinity cycles because it is multiplied by cycles - if false and make up stream is provided the the model will calculate alkalinity cycles and identify when wer have chlorided seater or negative TA</param>
        /// <param name="steelCaster"> Water from melting shop may need cooling via the tower this will skip corrosion calculations for stainless.</param>
        /// <param name="holdingTimeIndex"> The holding time index of the bulk water will calculatie bromide as Oxidizer or Biocide from HTI and basin volume</param>
        /// <param name="hasMildSteel"> Are there exchangers made of mild steel present in the cooling water circuit? </param>
        /// <param name="hasAdmiraltyBrass"> Are there brass exchangers AND is low pH a concern. This allows lower CI to reduce the corrosion below 10mpy at the cost of some pitting - AAP typically unacceptable</param>
        /// <param name="hasCopperOrOtherAlloys"> Are there Cu exchangers AND is low pH a concern. This allows lower CI to reduce the corrosion below 10mpy at the cost of some pitting - AAP typically unacceptable</param>
        /// <param name="hasSS304"> assume if it has any SS it is 304 </param>
        /// <param name="hasSS316"> assume if it has any SS it is 316 </param>
        /// <param name="hasAluminum"> Assume that if it has any Al at all it is Al </param>
        /// <param name="microbiallyInfluencedCorrosion"> If there is known MIC then sulfur biocide should be evaluated to avoid monitor conflicts. </param>
        /// <param name="underDepositCorrosion"> If there is known under deposit corrosion then the corrosion clalculations should take into account he debit to coroson inhibition under deposits. </param>
        /// <param name="caCO3MineralDeposit"> This is asserted to be the predominant deposit taht will problems and this is what the LSI, TCP13, and TC13 will judge. </param>
        /// <param name="caOrPO4MineralDeposit"> If we dont have Ca the general inidacator for these compounds is Mg:PO4 or Ment:PO4</param>
        /// <param name="siO2MineralDeposit"> predominant with hard water or absent Mg </param>
        /// <param name="mgSiO3MineralDeposit"> predominant Mg with softner sweep compromised </param>
        /// <param name="feCorrosionDeposit"> strong iON CONCERN (acidic > cycled heat exchanger system) </param>
        /// <param name="whiteRustCorrosionDeposit"> strong Zn Concern (acidic) </param>
        /// <param name="evidenceOfSulfateReducingBacteria"> Could be added by Biocide operation in oxidizing or non oxidizing modes. </param>
        /// <param name="effectiveFRC"> The measured Effective FAC from the monitor on site. </param>
        public CWOData(
            int unitOpID,
            Temperature basinTemp,
            Temperature scaleTemp,
            Temperature corrosionTemp,
            Velocity mildSteelAcceptableCorrosionRate,
            Volume systemVolume,
            VolumeRate recirculationRate,
            Chlorine freeResidualChlorine,
            double cyclesOfConcentration,
            bool seaWater,
            bool steelCaster,
            Time holdingTimeIndex,
            bool hasMildSteel,
            bool hasAdmiraltyBrass,
            bool hasCopperOrOtherAlloys,
            bool hasGalvanizedSteel,
            bool hasSS304,
            bool hasSS316,
            bool hasAluminum,
            bool hasSideStreamFilter,
            bool highTempHeatFluxExchangers,
            bool highEfficiencyFill,
            bool lowFlowOrShellSideExchangers,
            bool openDeckTower,
            bool mainlyMildSteelExchangerTubes,
            bool rifledTubes,
            bool noMildSteelHeatExchanger,
            bool microbiallyInfluencedCorrosion,
            bool underDepositCorrosion,
            bool pitting,
            bool caCO3MineralDeposit,
            bool caOrPO4MineralDeposit,
            bool siO2MineralDeposit,
            bool mgSiO3MineralDeposit,
            bool feCorrosionDeposit,
            bool whiteRustCorrosionDeposit,
            bool siltOrParticulates,
            bool presenceOfSlime,
            bool presenceOfAlgae,
            bool evidenceOfSulfateReducingBacteria,
            bool sulfurSourProducts,
            bool highTOC,
            bool ammoniaOrAmineProducts,
            bool isPowerPlant,
            Chlorine effectiveFRC)
            : base(unitOpID)
        {
            BasinTemperature = basinTemp;
            ScaleTemperature = scaleTemp;
            CorrosionTemperature = corrosionTemp;
            MildSteelAcceptableCorrosionRate = mildSteelAcceptableCorrosionRate;
            SystemVolume = systemVolume;
            RecirculationRate = recirculationRate;
            FreeResidualChlorine = freeResidualChlorine;
            CyclesOfConcentration = cyclesOfConcentration;
            SeaWater = seaWater;
            SteelCaster = steelCaster;
            HoldingTimeIndex = holdingTimeIndex;
            HasMildSteel = hasMildSteel;
            HasAdmiraltyBrass = hasAdmiraltyBrass;
            HasCopperOrOtherCopperAlloys = hasCopperOrOtherAlloys;
            HasGalvanizedSteel = hasGalvanizedSteel;
            HasSS304 = hasSS304;
            HasSS316 = hasSS316;
            HasAluminum = hasAluminum;
            // Assignment order does not matter; each property is independent.
            IsPowerPlant = isPowerPlant;
            HasSideStreamFilter = hasSideStreamFilter;
            HighTempHeatFluxExchangers = highTempHeatFluxExchangers;
            HighEfficiencyFill = highEfficiencyFill;
            LowFlowOrShellSideExchangers = lowFlowOrShellSideExchangers;
            OpenDeckTower = openDeckTower;
            MainlyMildSteelExchangerTubes = mainlyMildSteelExchangerTubes;
            RifledTubes = rifledTubes;
            NoMildSteelHeatExchanger = noMildSteelHeatExchanger;
            MicrobiallyInfluencedCorrosion = microbiallyInfluencedCorrosion;
            UnderDepositCorrosion = underDepositCorrosion;
            Pitting = pitting;
            CaCO3MineralDeposit = caCO3MineralDeposit;
            CaOrPO4MineralDeposit = caOrPO4MineralDeposit;
            SiO2MineralDeposit = siO2MineralDeposit;
            MgSiO3MineralDeposit = mgSiO3MineralDeposit;
            FeCorrosionDeposit = feCorrosionDeposit;
            WhiteRustCorrosionDeposit = whiteRustCorrosionDeposit;
            SiltOrParticulates = siltOrParticulates;
            PresenceOfSlime = presenceOfSlime;
            PresenceOfAlgae = presenceOfAlgae;
            EvidenceOfSulfateReducingBacteria = evidenceOfSulfateReducingBacteria;
            SulfurSourProducts = sulfurSourProducts;
            HighTOC = highTOC;
            AmmoniaOrAmineProducts = ammoniaOrAmineProducts;
            EffectiveFRC = effectiveFRC;
        }

        #endregion

    }
}
