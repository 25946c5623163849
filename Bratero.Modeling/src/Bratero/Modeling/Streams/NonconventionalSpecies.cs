using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using Newtonsoft.Json;
using Bratero.Modeling.Species;


namespace Bratero.Modeling.Streams
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Stream", "2.0")]
public sealed class NonconventionalSpecies
{
   public AA AA 
   {
      get;set;
   }
   public AA_AMPS AA_AMPS 
   {
      get;set;
   }
   public AA_Amps_Mining AA_Amps_Mining 
   {
      get;set;
   }
   public AA_PHO AA_PHO 
   {
      get;set;
   }
   public AA_Telomer AA_Telomer 
   {
      get;set;
   }
   public AAEA AAEA 
   {
      get;set;
   }
   public AMP AMP 
   {
      get;set;
   }
   public ATMP ATMP 
   {
      get;set;
   }
   public BBT BBT 
   {
      get;set;
   }
   public BCDMH BCDMH 
   {
      get;set;
   }
   public Bicine Bicine 
   {
      get;set;
   }
   public Biodispersant Biodispersant 
   {
      get;set;
   }
   public BiologicalOxygenDemand5Day BOD5
   {
      get;set;
   }
   public Bioreporter Bioreporter 
   {
      get;set;
   }
   public Benzimidazole BMDZ 
   {
      get;set;
   }
   public Benzotriazole BZT 
   {
      get;set;
   }
   public BoilerImpurities BoilerImpurities 
   {
      get;set;
   }
   public Butyrate Butyrate 
   {
      get;set;
   }
   public Carbohydrazide CHz 
   {
      get;set;
   }
   public CarbonaceousBOD CBOD
   {
      get;set;
   }
   public ChemicalOxygenDemand COD
   {
      get;set;
   }
   public Chlorate Chlorate 
   {
      get;set;
   }
   public ChlorineDioxide ClO2 
   {
      get;set;
   }
   public Chlorite Chlorite 
   {
      get;set;
   }
   public Dialkylbenzyldimethylammonium DABDMAC 
   {
      get;set;
   }
   public Diethylenetriaminepenta DTPMPA 
   {
      get;set;
   }
   public Diethylhydroxylamine DEHA 
   {
      get;set;
   }
   public Dimethylamine DMA 
   {
      get;set;
   }
   public DBNPA DBNPA 
   {
      get;set;
   }
   public DDDMAC DDDMAC 
   {
      get;set;
   }
   public DODMAC DODMAC 
   {
      get;set;
   }
   public EDTA EDTA 
   {
      get;set;
   }
   public Ethoduomeen EDA
   {
      get;set;
   }
   public ErythorbicAcid Erya 
   {
      get;set;
   }
   public FatsOilsGrease FOG
   {
      get;set;
   }
   public Fluorescein T3
   {
      get;set;
   }
   public Formate Formate 
   {
      get;set;
   }
   public FreeBromine OBr
   {
      get;set;
   }
   public Glutaraldehyde Glutaraldehyde 
   {
      get;set;
   }
   public Glycolate Glycolate 
   {
      get;set;
   }
   public HAcAm90 HAcAm90 
   {
      get;set;
   }
   public HAcSS90 HAcSS90 
   {
      get;set;
   }
   public HeavyMetalBoiler HeavyMetalBoiler 
   {
      get;set;
   }
   public HEDP HEDP 
   {
      get;set;
   }
   public HexametaPO4 HexametaPO4 
   {
      get;set;
   }
   public HMDTMP HMDTMP 
   {
      get;set;
   }
   public HPA HPA 
   {
      get;set;
   }
   public HPMA HPMA 
   {
      get;set;
   }
   public HSP1 HSP1 
   {
      get;set;
   }
   public HSP2 HSP2 
   {
      get;set;
   }
   public Hydrazine Hydrazine 
   {
      get;set;
   }
   public Hydroquinone HQ 
   {
      get;set;
   }
   public Isothiazolone Isothiazolone 
   {
      get;set;
   }
   public LignoDeSulph LignoDeSulph 
   {
      get;set;
   }
   public MetyacrylicAcid HMAc 
   {
      get;set;
   }
   public MetaPO4 metaPO4 
   {
      get;set;
   }
   public Mercaptobenzothiazole MBT 
   {
      get;set;
   }
   public NaAcSS99 NaAcSS99 
   {
      get;set;
   }
   public NDSA NDSA 
   {
      get;set;
   }
   public Octadecylamine ODA 
   {
      get;set;
   }
   public Octylisothiazolone Octylisothiazolone 
   {
      get;set;
   }
   public Oxalate Oxalate 
   {
      get;set;
   }
   public Pac3Impurities Pac3Impurities 
   {
      get;set;
   }
   public PAPEMP PAPEMP 
   {
      get;set;
   }
   public PBTC PBTC 
   {
      get;set;
   }
   public PeroxyaceticAcid POAA 
   {
      get;set;
   }
   public PolyacrylicAcid PolyacrylicAcid 
   {
      get;set;
   }
   public PolyacrylicAcidQuad PAAQuad 
   {
      get;set;
   }
   public PolymaleicAcid PolymaleicAcid 
   {
      get;set;
   }
   public PolyDADMAC Polyquat 
   {
      get;set;
   }
   public Propionate Propionate 
   {
      get;set;
   }
   public PSO PSO 
   {
      get;set;
   }
   public PTSA PTSA 
   {
      get;set;
   }
   public Rubidium Rb 
   {
      get;set;
   }
   public SiO2Inhibitor_1 SiO2Inhibitor_1 
   {
      get;set;
   }
   public SiO2Inhibitor_2 SiO2Inhibitor_2 
   {
      get;set;
   }
   public Span60 Span60 
   {
      get;set;
   }
   public Sulfamate Sulfamate 
   {
      get;set;
   }
   public SuspendedBOD SBOD
   {
      get;set;
   }
   public TagHSP1 tagHSP1 
   {
      get;set;
   }
   public TagHSP2 tagHSP2 
   {
      get;set;
   }
   public TagHCP tagHCP 
   {
      get;set;
   }
   public Tannin Tannin 
   {
      get;set;
   }
   public TBR_960 TBR_960 
   {
      get;set;
   }
   public TBR_991 TBR_991 
   {
      get;set;
   }
   public TEAP TEAP 
   {
      get;set;
   }
   public Tolyltriazole TT 
   {
      get;set;
   }
   public TotalOrganicCarbon TOC
   {
      get;set;
   }
   public TotalSuspendedSolids TSS
   {
      get;set;
   }
   public Chlorotolyltriazole ChloroTT
   {
      get;set;
   }
   public SolubleBiologicalOxygenDemand5Day SolBOD5
   {
      get;set;
   }
   public SolubleChemicalOxygenDemand SolCOD
   {
      get;set;
   }
   public SuspendedBiologicalOxygenDemand5Day SusBOD5
   {
      get;set;
   }
   public TriazineMSCorrInh TriazineMSCorrInh 
   {
      get;set;
   }
   public Tween20 Tween20 
   {
      get;set;
   }
   public Tween60 Tween60 
   {
      get;set;
   }
   public UnspecifiedOrganicPhosphate uOrgPO4 
   {
      get;set;
   }
   public WhiteRustInhibitor WhiteRustInh 
   {
      get;set;
   }
   public DCCA DCCA 
   {
      get;set;
   }
   public Bronopol Bronopol 
   {
      get;set;
   }
   internal static HashSet<string> SPECIES = new HashSet<string> {"AA", "AA_AMPS", "AA_Amps_Mining", "AA_PHO", "AA_Telomer", "AAEA", "AMP", "ATMP", "BBT", "BCDMH", "Bicine", "Biodispersant", "BOD5", "Bioreporter", "BMDZ", "BZT", "BoilerImpurities", "Butyrate", "CHz", "CBOD", "COD", "Chlorate", "ClO2", "Chlorite", "DABDMAC", "DTPMPA", "DEHA", "DMA", "DBNPA", "DDDMAC", "DODMAC", "EDTA", "EDA", "Erya", "FOG", "T3", "Formate", "OBr", "Glutaraldehyde", "Glycolate", "HAcAm90", "HAcSS90", "HeavyMetalBoiler", "HEDP", "HexametaPO4", "HMDTMP", "HPA", "HPMA", "HSP1", "HSP2", "Hydrazine", "HQ", "Isothiazolone", "LignoDeSulph", "HMAc", "metaPO4", "MBT", "NaAcSS99", "NDSA", "ODA", "Octylisothiazolone", "Oxalate", "Pac3Impurities", "PAPEMP", "PBTC", "POAA", "PolyacrylicAcid", "PAAQuad", "PolymaleicAcid", "Polyquat", "Propionate", "PSO", "PTSA", "Rb", "SiO2Inhibitor_1", "SiO2Inhibitor_2", "Span60", "Sulfamate", "SBOD", "tagHSP1", "tagHSP2", "tagHCP", "Tannin", "TBR_960", "TBR_991", "TEAP", "TT", "TOC", "TSS", "ChloroTT", "SolBOD5", "SolCOD", "SusBOD5", "TriazineMSCorrInh", "Tween20", "Tween60", "uOrgPO4", "WhiteRustInh", "DCCA", "Bronopol"};

   readonly Guid instanceID;


   [JsonIgnore]
   public IEnumerable<ISpecies> AllSpecies
   {
      get
      {
         yield return AA;
         yield return AA_AMPS;
         yield return AA_Amps_Mining;
         yield return AA_PHO;
         yield return AA_Telomer;
         yield return AAEA;
         yield return AMP;
         yield return ATMP;
         yield return BBT;
         yield return BCDMH;
         yield return Bicine;
         yield return Biodispersant;
         yield return BOD5;
         yield return Bioreporter;
         yield return BMDZ;
         yield return BZT;
         yield return BoilerImpurities;
         yield return Butyrate;
         yield return CHz;
         yield return CBOD;
         yield return COD;
         yield return Chlorate;
         yield return ClO2;
         yield return Chlorite;
         yield return DABDMAC;
         yield return DTPMPA;
         yield return DEHA;
         yield return DMA;
         yield return DBNPA;
         yield return DDDMAC;
         yield return DODMAC;
         yield return EDTA;
         yield return EDA;
         yield return Erya;
         yield return FOG;
         yield return T3;
         yield return Formate;
         yield return OBr;
         yield return Glutaraldehyde;
         yield return Glycolate;
         yield return HAcAm90;
         yield return HAcSS90;
         yield return HeavyMetalBoiler;
         yield return HEDP;
         yield return HexametaPO4;
         yield return HMDTMP;
         yield return HPA;
         yield return HPMA;
         yield return HSP1;
         yield return HSP2;
         yield return Hydrazine;
         yield return HQ;
         yield return Isothiazolone;
         yield return LignoDeSulph;
         yield return HMAc;
         yield return metaPO4;
         yield return MBT;
         yield return NaAcSS99;
         yield return NDSA;
         yield return ODA;
         yield return Octylisothiazolone;
         yield return Oxalate;
         yield return Pac3Impurities;
         yield return PAPEMP;
         yield return PBTC;
         yield return POAA;
         yield return PolyacrylicAcid;
         yield return PAAQuad;
         yield return PolymaleicAcid;
         yield return Polyquat;
         yield return Propionate;
         yield return PSO;
         yield return PTSA;
         yield return Rb;
         yield return SiO2Inhibitor_1;
         yield return SiO2Inhibitor_2;
         yield return Span60;
         yield return Sulfamate;
         yield return SBOD;
         yield return tagHSP1;
         yield return tagHSP2;
         yield return tagHCP;
         yield return Tannin;
         yield return TBR_960;
         yield return TBR_991;
         yield return TEAP;
         yield return TT;
         yield return TOC;
         yield return TSS;
         yield return ChloroTT;
         yield return SolBOD5;
         yield return SolCOD;
         yield return SusBOD5;
         yield return TriazineMSCorrInh;
         yield return Tween20;
         yield return Tween60;
         yield return uOrgPO4;
         yield return WhiteRustInh;
         yield return DCCA;
         yield return Bronopol;
         foreach(var tracer in Tracers.Values)
            yield return tracer;
      }
   }

   public IEnumerable<ISpecies> AllSolids()
   {
      return AllSpecies.Where(s => s.Type == SpeciesType.Solid);
   }

   internal ISpecies this[string shortName] 
   { 
      get 
      {
         switch (shortName)
         {
            case "AA":
                  return AA;
            case "AA_AMPS":
                  return AA_AMPS;
            case "AA_Amps_Mining":
                  return AA_Amps_Mining;
            case "AA_PHO":
                  return AA_PHO;
            case "AA_Telomer":
                  return AA_Telomer;
            case "AAEA":
                  return AAEA;
            case "AMP":
                  return AMP;
            case "ATMP":
                  return ATMP;
            case "BBT":
                  return BBT;
            case "BCDMH":
                  return BCDMH;
            case "Bicine":
                  return Bicine;
            case "Biodispersant":
                  return Biodispersant;
            case "BOD5":
                  return BOD5;
            case "Bioreporter":
                  return Bioreporter;
            case "BMDZ":
                  return BMDZ;
            case "BZT":
                  return BZT;
            case "BoilerImpurities":
                  return BoilerImpurities;
            case "Butyrate":
                  return Butyrate;
            case "CHz":
                  return CHz;
            case "CBOD":
                  return CBOD;
            case "COD":
                  return COD;
            case "Chlorate":
                  return Chlorate;
            case "ClO2":
                  return ClO2;
            case "Chlorite":
                  return Chlorite;
            case "DABDMAC":
                  return DABDMAC;
            case "DTPMPA":
                  return DTPMPA;
            case "DEHA":
                  return DEHA;
            case "DMA":
                  return DMA;
            case "DBNPA":
                  return DBNPA;
            case "DDDMAC":
                  return DDDMAC;
            case "DODMAC":
                  return DODMAC;
            case "EDTA":
                  return EDTA;
            case "EDA":
                  return EDA;
            case "Erya":
                  return Erya;
            case "FOG":
                  return FOG;
            case "T3":
                  return T3;
            case "Formate":
                  return Formate;
            case "OBr":
                  return OBr;
            case "Glutaraldehyde":
                  return Glutaraldehyde;
            case "Glycolate":
                  return Glycolate;
            case "HAcAm90":
                  return HAcAm90;
            case "HAcSS90":
                  return HAcSS90;
            case "HeavyMetalBoiler":
                  return HeavyMetalBoiler;
            case "HEDP":
                  return HEDP;
            case "HexametaPO4":
                  return HexametaPO4;
            case "HMDTMP":
                  return HMDTMP;
            case "HPA":
                  return HPA;
            case "HPMA":
                  return HPMA;
            case "HSP1":
                  return HSP1;
            case "HSP2":
                  return HSP2;
            case "Hydrazine":
                  return Hydrazine;
            case "HQ":
                  return HQ;
            case "Isothiazolone":
                  return Isothiazolone;
            case "LignoDeSulph":
                  return LignoDeSulph;
            case "HMAc":
                  return HMAc;
            case "metaPO4":
                  return metaPO4;
            case "MBT":
                  return MBT;
            case "NaAcSS99":
                  return NaAcSS99;
            case "NDSA":
                  return NDSA;
            case "ODA":
                  return ODA;
            case "Octylisothiazolone":
                  return Octylisothiazolone;
            case "Oxalate":
                  return Oxalate;
            case "Pac3Impurities":
                  return Pac3Impurities;
            case "PAPEMP":
                  return PAPEMP;
            case "PBTC":
                  return PBTC;
            case "POAA":
                  return POAA;
            case "PolyacrylicAcid":
                  return PolyacrylicAcid;
            case "PAAQuad":
                  return PAAQuad;
            case "PolymaleicAcid":
                  return PolymaleicAcid;
            case "Polyquat":
                  return Polyquat;
            case "Propionate":
                  return Propionate;
            case "PSO":
                  return PSO;
            case "PTSA":
                  return PTSA;
            case "Rb":
                  return Rb;
            case "SiO2Inhibitor_1":
                  return SiO2Inhibitor_1;
            case "SiO2Inhibitor_2":
                  return SiO2Inhibitor_2;
            case "Span60":
                  return Span60;
            case "Sulfamate":
                  return Sulfamate;
            case "SBOD":
                  return SBOD;
            case "tagHSP1":
                  return tagHSP1;
            case "tagHSP2":
                  return tagHSP2;
            case "tagHCP":
                  return tagHCP;
            case "Tannin":
                  return Tannin;
            case "TBR_960":
                  return TBR_960;
            case "TBR_991":
                  return TBR_991;
            case "TEAP":
                  return TEAP;
            case "TT":
                  return TT;
            case "TOC":
                  return TOC;
            case "TSS":
                  return TSS;
            case "ChloroTT":
                  return ChloroTT;
            case "SolBOD5":
                  return SolBOD5;
            case "SolCOD":
                  return SolCOD;
            case "SusBOD5":
                  return SusBOD5;
            case "TriazineMSCorrInh":
                  return TriazineMSCorrInh;
            case "Tween20":
                  return Tween20;
            case "Tween60":
                  return Tween60;
            case "uOrgPO4":
                  return uOrgPO4;
            case "WhiteRustInh":
                  return WhiteRustInh;
            case "DCCA":
                  return DCCA;
            case "Bronopol":
                  return Bronopol;
            default:
               if (shortName.StartsWith("Tracer"))
               {
                  var key = Tracer.GetUnitOpId(shortName);
                  return Tracers.ContainsKey(key) ? (ISpecies) Tracers[key] : new Tracer(0d); 
               }
               return null;
         }
      } 
      set 
      {
         SetValueByName(shortName, value[SpeciesSubunit.MassFraction]);
      }
   }
   #region Tracer Handling
   Dictionary<string, Tracer> Tracers { get; set; }

   internal bool HasTracer(string streamId)
   {
      return Tracers.ContainsKey(streamId);
   }

   internal IEnumerable<string> TracerNames() { return Tracers.Select(t => Tracer.FormatShortName(t.Key)); }

   #endregion

   public NonconventionalSpecies()
   {
      this.instanceID = System.Guid.NewGuid();
      this.Tracers = new Dictionary<string, Tracer>();
   }

   public override string ToString()
   {
      return ToString(null);
   }

   public string ToString(IFormatProvider provider)
   {
      var sb = new StringBuilder();
      sb.AppendLine();
      sb.AppendLine("================");
      foreach (var property in GetType().GetRuntimeProperties())
      {
         if (typeof(ISpecies).GetTypeInfo().IsAssignableFrom(property.PropertyType.GetTypeInfo()) && property.GetIndexParameters().Length == 0)
         {
            var species = (ISpecies)property.GetValue(this, null);
            string format;
            if ((species.AvailableSubunits & SpeciesSubunit.Ppm) == SpeciesSubunit.Ppm)
               format = ":Ppm: a";
            else if ((species.AvailableSubunits & SpeciesSubunit.PpmAsCaCO3) == SpeciesSubunit.PpmAsCaCO3)
               format = ":PpmAsCaCO3: a";
            else if ((species.AvailableSubunits & SpeciesSubunit.PpmAsPO4) == SpeciesSubunit.PpmAsPO4)
               format = ":PpmAsPO4: a";
            else if ((species.AvailableSubunits & SpeciesSubunit.PpmAsP) == SpeciesSubunit.PpmAsP)
               format = ":PpmAsP: a";
            else
               format = ":MassFraction: a";
            sb.AppendLine(species.Name + ": " + ((IFormattable)species).ToString(format, provider));
         }
      }
      return sb.ToString();
   }

   public override int GetHashCode()
   {
      const int p = 16777619;
      int hash = unchecked((int)2166136261);

      hash = (hash * p) ^ AA.GetHashCode();
      hash = (hash * p) ^ AA_AMPS.GetHashCode();
      hash = (hash * p) ^ AA_Amps_Mining.GetHashCode();
      hash = (hash * p) ^ AA_PHO.GetHashCode();
      hash = (hash * p) ^ AA_Telomer.GetHashCode();
      hash = (hash * p) ^ AAEA.GetHashCode();
      hash = (hash * p) ^ AMP.GetHashCode();
      hash = (hash * p) ^ ATMP.GetHashCode();
      hash = (hash * p) ^ BBT.GetHashCode();
      hash = (hash * p) ^ BCDMH.GetHashCode();
      hash = (hash * p) ^ Bicine.GetHashCode();
      hash = (hash * p) ^ Biodispersant.GetHashCode();
      hash = (hash * p) ^ BOD5.GetHashCode();
      hash = (hash * p) ^ Bioreporter.GetHashCode();
      hash = (hash * p) ^ BMDZ.GetHashCode();
      hash = (hash * p) ^ BZT.GetHashCode();
      hash = (hash * p) ^ BoilerImpurities.GetHashCode();
      hash = (hash * p) ^ Butyrate.GetHashCode();
      hash = (hash * p) ^ CHz.GetHashCode();
      hash = (hash * p) ^ CBOD.GetHashCode();
      hash = (hash * p) ^ COD.GetHashCode();
      hash = (hash * p) ^ Chlorate.GetHashCode();
      hash = (hash * p) ^ ClO2.GetHashCode();
      hash = (hash * p) ^ Chlorite.GetHashCode();
      hash = (hash * p) ^ DABDMAC.GetHashCode();
      hash = (hash * p) ^ DTPMPA.GetHashCode();
      hash = (hash * p) ^ DEHA.GetHashCode();
      hash = (hash * p) ^ DMA.GetHashCode();
      hash = (hash * p) ^ DBNPA.GetHashCode();
      hash = (hash * p) ^ DDDMAC.GetHashCode();
      hash = (hash * p) ^ DODMAC.GetHashCode();
      hash = (hash * p) ^ EDTA.GetHashCode();
      hash = (hash * p) ^ EDA.GetHashCode();
      hash = (hash * p) ^ Erya.GetHashCode();
      hash = (hash * p) ^ FOG.GetHashCode();
      hash = (hash * p) ^ T3.GetHashCode();
      hash = (hash * p) ^ Formate.GetHashCode();
      hash = (hash * p) ^ OBr.GetHashCode();
      hash = (hash * p) ^ Glutaraldehyde.GetHashCode();
      hash = (hash * p) ^ Glycolate.GetHashCode();
      hash = (hash * p) ^ HAcAm90.GetHashCode();
      hash = (hash * p) ^ HAcSS90.GetHashCode();
      hash = (hash * p) ^ HeavyMetalBoiler.GetHashCode();
      hash = (hash * p) ^ HEDP.GetHashCode();
      hash = (hash * p) ^ HexametaPO4.GetHashCode();
      hash = (hash * p) ^ HMDTMP.GetHashCode();
      hash = (hash * p) ^ HPA.GetHashCode();
      hash = (hash * p) ^ HPMA.GetHashCode();
      hash = (hash * p) ^ HSP1.GetHashCode();
      hash = (hash * p) ^ HSP2.GetHashCode();
      hash = (hash * p) ^ Hydrazine.GetHashCode();
      hash = (hash * p) ^ HQ.GetHashCode();
      hash = (hash * p) ^ Isothiazolone.GetHashCode();
      hash = (hash * p) ^ LignoDeSulph.GetHashCode();
      hash = (hash * p) ^ HMAc.GetHashCode();
      hash = (hash * p) ^ metaPO4.GetHashCode();
      hash = (hash * p) ^ MBT.GetHashCode();
      hash = (hash * p) ^ NaAcSS99.GetHashCode();
      hash = (hash * p) ^ NDSA.GetHashCode();
      hash = (hash * p) ^ ODA.GetHashCode();
      hash = (hash * p) ^ Octylisothiazolone.GetHashCode();
      hash = (hash * p) ^ Oxalate.GetHashCode();
      hash = (hash * p) ^ Pac3Impurities.GetHashCode();
      hash = (hash * p) ^ PAPEMP.GetHashCode();
      hash = (hash * p) ^ PBTC.GetHashCode();
      hash = (hash * p) ^ POAA.GetHashCode();
      hash = (hash * p) ^ PolyacrylicAcid.GetHashCode();
      hash = (hash * p) ^ PAAQuad.GetHashCode();
      hash = (hash * p) ^ PolymaleicAcid.GetHashCode();
      hash = (hash * p) ^ Polyquat.GetHashCode();
      hash = (hash * p) ^ Propionate.GetHashCode();
      hash = (hash * p) ^ PSO.GetHashCode();
      hash = (hash * p) ^ PTSA.GetHashCode();
      hash = (hash * p) ^ Rb.GetHashCode();
      hash = (hash * p) ^ SiO2Inhibitor_1.GetHashCode();
      hash = (hash * p) ^ SiO2Inhibitor_2.GetHashCode();
      hash = (hash * p) ^ Span60.GetHashCode();
      hash = (hash * p) ^ Sulfamate.GetHashCode();
      hash = (hash * p) ^ SBOD.GetHashCode();
      hash = (hash * p) ^ tagHSP1.GetHashCode();
      hash = (hash * p) ^ tagHSP2.GetHashCode();
      hash = (hash * p) ^ tagHCP.GetHashCode();
      hash = (hash * p) ^ Tannin.GetHashCode();
      hash = (hash * p) ^ TBR_960.GetHashCode();
      hash = (hash * p) ^ TBR_991.GetHashCode();
      hash = (hash * p) ^ TEAP.GetHashCode();
      hash = (hash * p) ^ TT.GetHashCode();
      hash = (hash * p) ^ TOC.GetHashCode();
      hash = (hash * p) ^ TSS.GetHashCode();
      hash = (hash * p) ^ ChloroTT.GetHashCode();
      hash = (hash * p) ^ SolBOD5.GetHashCode();
      hash = (hash * p) ^ SolCOD.GetHashCode();
      hash = (hash * p) ^ SusBOD5.GetHashCode();
      hash = (hash * p) ^ TriazineMSCorrInh.GetHashCode();
      hash = (hash * p) ^ Tween20.GetHashCode();
      hash = (hash * p) ^ Tween60.GetHashCode();
      hash = (hash * p) ^ uOrgPO4.GetHashCode();
      hash = (hash * p) ^ WhiteRustInh.GetHashCode();
      hash = (hash * p) ^ DCCA.GetHashCode();
      hash = (hash * p) ^ Bronopol.GetHashCode();
      return hash;
   }

   public override bool Equals(object obj)
   {
       // If reference equal, they must be equal
       if (object.ReferenceEquals(this, obj)) return true;

       // If parameter is null return false
       if (obj == null) return false;

       // If parameter cannot be cast to NonconventionalSpecies return false
       var e = obj as NonconventionalSpecies;
       if (e == null) return false;

       // Compare properties
       return
           AA.Equals(e.AA) &&
           AA_AMPS.Equals(e.AA_AMPS) &&
           AA_Amps_Mining.Equals(e.AA_Amps_Mining) &&
           AA_PHO.Equals(e.AA_PHO) &&
           AA_Telomer.Equals(e.AA_Telomer) &&
           AAEA.Equals(e.AAEA) &&
           AMP.Equals(e.AMP) &&
           ATMP.Equals(e.ATMP) &&
           BBT.Equals(e.BBT) &&
           BCDMH.Equals(e.BCDMH) &&
           Bicine.Equals(e.Bicine) &&
           Biodispersant.Equals(e.Biodispersant) &&
           BOD5.Equals(e.BOD5) &&
           Bioreporter.Equals(e.Bioreporter) &&
           BMDZ.Equals(e.BMDZ) &&
           BZT.Equals(e.BZT) &&
           BoilerImpurities.Equals(e.BoilerImpurities) &&
           Butyrate.Equals(e.Butyrate) &&
           CHz.Equals(e.CHz) &&
           CBOD.Equals(e.CBOD) &&
           COD.Equals(e.COD) &&
           Chlorate.Equals(e.Chlorate) &&
           ClO2.Equals(e.ClO2) &&
           Chlorite.Equals(e.Chlorite) &&
           DABDMAC.Equals(e.DABDMAC) &&
           DTPMPA.Equals(e.DTPMPA) &&
           DEHA.Equals(e.DEHA) &&
           DMA.Equals(e.DMA) &&
           DBNPA.Equals(e.DBNPA) &&
           DDDMAC.Equals(e.DDDMAC) &&
           DODMAC.Equals(e.DODMAC) &&
           EDTA.Equals(e.EDTA) &&
           EDA.Equals(e.EDA) &&
           Erya.Equals(e.Erya) &&
           FOG.Equals(e.FOG) &&
           T3.Equals(e.T3) &&
           Formate.Equals(e.Formate) &&
           OBr.Equals(e.OBr) &&
           Glutaraldehyde.Equals(e.Glutaraldehyde) &&
           Glycolate.Equals(e.Glycolate) &&
           HAcAm90.Equals(e.HAcAm90) &&
           HAcSS90.Equals(e.HAcSS90) &&
           HeavyMetalBoiler.Equals(e.HeavyMetalBoiler) &&
           HEDP.Equals(e.HEDP) &&
           HexametaPO4.Equals(e.HexametaPO4) &&
           HMDTMP.Equals(e.HMDTMP) &&
           HPA.Equals(e.HPA) &&
           HPMA.Equals(e.HPMA) &&
           HSP1.Equals(e.HSP1) &&
           HSP2.Equals(e.HSP2) &&
           Hydrazine.Equals(e.Hydrazine) &&
           HQ.Equals(e.HQ) &&
           Isothiazolone.Equals(e.Isothiazolone) &&
           LignoDeSulph.Equals(e.LignoDeSulph) &&
           HMAc.Equals(e.HMAc) &&
           metaPO4.Equals(e.metaPO4) &&
           MBT.Equals(e.MBT) &&
           NaAcSS99.Equals(e.NaAcSS99) &&
           NDSA.Equals(e.NDSA) &&
           ODA.Equals(e.ODA) &&
           Octylisothiazolone.Equals(e.Octylisothiazolone) &&
           Oxalate.Equals(e.Oxalate) &&
           Pac3Impurities.Equals(e.Pac3Impurities) &&
           PAPEMP.Equals(e.PAPEMP) &&
           PBTC.Equals(e.PBTC) &&
           POAA.Equals(e.POAA) &&
           PolyacrylicAcid.Equals(e.PolyacrylicAcid) &&
           PAAQuad.Equals(e.PAAQuad) &&
           PolymaleicAcid.Equals(e.PolymaleicAcid) &&
           Polyquat.Equals(e.Polyquat) &&
           Propionate.Equals(e.Propionate) &&
           PSO.Equals(e.PSO) &&
           PTSA.Equals(e.PTSA) &&
           Rb.Equals(e.Rb) &&
           SiO2Inhibitor_1.Equals(e.SiO2Inhibitor_1) &&
           SiO2Inhibitor_2.Equals(e.SiO2Inhibitor_2) &&
           Span60.Equals(e.Span60) &&
           Sulfamate.Equals(e.Sulfamate) &&
           SBOD.Equals(e.SBOD) &&
           tagHSP1.Equals(e.tagHSP1) &&
           tagHSP2.Equals(e.tagHSP2) &&
           tagHCP.Equals(e.tagHCP) &&
           Tannin.Equals(e.Tannin) &&
           TBR_960.Equals(e.TBR_960) &&
           TBR_991.Equals(e.TBR_991) &&
           TEAP.Equals(e.TEAP) &&
           TT.Equals(e.TT) &&
           TOC.Equals(e.TOC) &&
           TSS.Equals(e.TSS) &&
           ChloroTT.Equals(e.ChloroTT) &&
           SolBOD5.Equals(e.SolBOD5) &&
           SolCOD.Equals(e.SolCOD) &&
           SusBOD5.Equals(e.SusBOD5) &&
           TriazineMSCorrInh.Equals(e.TriazineMSCorrInh) &&
           Tween20.Equals(e.Tween20) &&
           Tween60.Equals(e.Tween60) &&
           uOrgPO4.Equals(e.uOrgPO4) &&
           WhiteRustInh.Equals(e.WhiteRustInh) &&
           DCCA.Equals(e.DCCA) &&
           Bronopol.Equals(e.Bronopol);
   }
   public static NonconventionalSpecies operator +(NonconventionalSpecies l, NonconventionalSpecies r)
   {
       var final = new NonconventionalSpecies();
       final.AA = l.AA + r.AA;
       final.AA_AMPS = l.AA_AMPS + r.AA_AMPS;
       final.AA_Amps_Mining = l.AA_Amps_Mining + r.AA_Amps_Mining;
       final.AA_PHO = l.AA_PHO + r.AA_PHO;
       final.AA_Telomer = l.AA_Telomer + r.AA_Telomer;
       final.AAEA = l.AAEA + r.AAEA;
       final.AMP = l.AMP + r.AMP;
       final.ATMP = l.ATMP + r.ATMP;
       final.BBT = l.BBT + r.BBT;
       final.BCDMH = l.BCDMH + r.BCDMH;
       final.Bicine = l.Bicine + r.Bicine;
       final.Biodispersant = l.Biodispersant + r.Biodispersant;
       final.BOD5 = l.BOD5 + r.BOD5;
       final.Bioreporter = l.Bioreporter + r.Bioreporter;
       final.BMDZ = l.BMDZ + r.BMDZ;
       final.BZT = l.BZT + r.BZT;
       final.BoilerImpurities = l.BoilerImpurities + r.BoilerImpurities;
       final.Butyrate = l.Butyrate + r.Butyrate;
       final.CHz = l.CHz + r.CHz;
       final.CBOD = l.CBOD + r.CBOD;
       final.COD = l.COD + r.COD;
       final.Chlorate = l.Chlorate + r.Chlorate;
       final.ClO2 = l.ClO2 + r.ClO2;
       final.Chlorite = l.Chlorite + r.Chlorite;
       final.DABDMAC = l.DABDMAC + r.DABDMAC;
       final.DTPMPA = l.DTPMPA + r.DTPMPA;
       final.DEHA = l.DEHA + r.DEHA;
       final.DMA = l.DMA + r.DMA;
       final.DBNPA = l.DBNPA + r.DBNPA;
       final.DDDMAC = l.DDDMAC + r.DDDMAC;
       final.DODMAC = l.DODMAC + r.DODMAC;
       final.EDTA = l.EDTA + r.EDTA;
       final.EDA = l.EDA + r.EDA;
       final.Erya = l.Erya + r.Erya;
       final.FOG = l.FOG + r.FOG;
       final.T3 = l.T3 + r.T3;
       final.Formate = l.Formate + r.Formate;
       final.OBr = l.OBr + r.OBr;
       final.Glutaraldehyde = l.Glutaraldehyde + r.Glutaraldehyde;
       final.Glycolate = l.Glycolate + r.Glycolate;
       final.HAcAm90 = l.HAcAm90 + r.HAcAm90;
       final.HAcSS90 = l.HAcSS90 + r.HAcSS90;
       final.HeavyMetalBoiler = l.HeavyMetalBoiler + r.HeavyMetalBoiler;
       final.HEDP = l.HEDP + r.HEDP;
       final.HexametaPO4 = l.HexametaPO4 + r.HexametaPO4;
       final.HMDTMP = l.HMDTMP + r.HMDTMP;
       final.HPA = l.HPA + r.HPA;
       final.HPMA = l.HPMA + r.HPMA;
       final.HSP1 = l.HSP1 + r.HSP1;
       final.HSP2 = l.HSP2 + r.HSP2;
       final.Hydrazine = l.Hydrazine + r.Hydrazine;
       final.HQ = l.HQ + r.HQ;
       final.Isothiazolone = l.Isothiazolone + r.Isothiazolone;
       final.LignoDeSulph = l.LignoDeSulph + r.LignoDeSulph;
       final.HMAc = l.HMAc + r.HMAc;
       final.metaPO4 = l.metaPO4 + r.metaPO4;
       final.MBT = l.MBT + r.MBT;
       final.NaAcSS99 = l.NaAcSS99 + r.NaAcSS99;
       final.NDSA = l.NDSA + r.NDSA;
       final.ODA = l.ODA + r.ODA;
       final.Octylisothiazolone = l.Octylisothiazolone + r.Octylisothiazolone;
       final.Oxalate = l.Oxalate + r.Oxalate;
       final.Pac3Impurities = l.Pac3Impurities + r.Pac3Impurities;
       final.PAPEMP = l.PAPEMP + r.PAPEMP;
       final.PBTC = l.PBTC + r.PBTC;
       final.POAA = l.POAA + r.POAA;
       final.PolyacrylicAcid = l.PolyacrylicAcid + r.PolyacrylicAcid;
       final.PAAQuad = l.PAAQuad + r.PAAQuad;
       final.PolymaleicAcid = l.PolymaleicAcid + r.PolymaleicAcid;
       final.Polyquat = l.Polyquat + r.Polyquat;
       final.Propionate = l.Propionate + r.Propionate;
       final.PSO = l.PSO + r.PSO;
       final.PTSA = l.PTSA + r.PTSA;
       final.Rb = l.Rb + r.Rb;
       final.SiO2Inhibitor_1 = l.SiO2Inhibitor_1 + r.SiO2Inhibitor_1;
       final.SiO2Inhibitor_2 = l.SiO2Inhibitor_2 + r.SiO2Inhibitor_2;
       final.Span60 = l.Span60 + r.Span60;
       final.Sulfamate = l.Sulfamate + r.Sulfamate;
       final.SBOD = l.SBOD + r.SBOD;
       final.tagHSP1 = l.tagHSP1 + r.tagHSP1;
       final.tagHSP2 = l.tagHSP2 + r.tagHSP2;
       final.tagHCP = l.tagHCP + r.tagHCP;
       final.Tannin = l.Tannin + r.Tannin;
       final.TBR_960 = l.TBR_960 + r.TBR_960;
       final.TBR_991 = l.TBR_991 + r.TBR_991;
       final.TEAP = l.TEAP + r.TEAP;
       final.TT = l.TT + r.TT;
       final.TOC = l.TOC + r.TOC;
       final.TSS = l.TSS + r.TSS;
       final.ChloroTT = l.ChloroTT + r.ChloroTT;
       final.SolBOD5 = l.SolBOD5 + r.SolBOD5;
       final.SolCOD = l.SolCOD + r.SolCOD;
       final.SusBOD5 = l.SusBOD5 + r.SusBOD5;
       final.TriazineMSCorrInh = l.TriazineMSCorrInh + r.TriazineMSCorrInh;
       final.Tween20 = l.Tween20 + r.Tween20;
       final.Tween60 = l.Tween60 + r.Tween60;
       final.uOrgPO4 = l.uOrgPO4 + r.uOrgPO4;
       final.WhiteRustInh = l.WhiteRustInh + r.WhiteRustInh;
       final.DCCA = l.DCCA + r.DCCA;
       final.Bronopol = l.Bronopol + r.Bronopol;

       foreach (var tkey in l.Tracers.Keys)
       {
           if (r.Tracers.ContainsKey(tkey))
               final.Tracers.Add(tkey, l.Tracers[tkey] + r.Tracers[tkey]);
           else
               final.Tracers.Add(tkey, l.Tracers[tkey]);
       }

       foreach (var tkey in r.Tracers.Keys.Except(l.Tracers.Keys))
       {
           final.Tracers.Add(tkey, r.Tracers[tkey]);
       }

       return final;
   }
   public static NonconventionalSpecies operator -(NonconventionalSpecies l, NonconventionalSpecies r)
   {
       NonconventionalSpecies final = new NonconventionalSpecies();
       final.AA = l.AA - r.AA;
       final.AA_AMPS = l.AA_AMPS - r.AA_AMPS;
       final.AA_Amps_Mining = l.AA_Amps_Mining - r.AA_Amps_Mining;
       final.AA_PHO = l.AA_PHO - r.AA_PHO;
       final.AA_Telomer = l.AA_Telomer - r.AA_Telomer;
       final.AAEA = l.AAEA - r.AAEA;
       final.AMP = l.AMP - r.AMP;
       final.ATMP = l.ATMP - r.ATMP;
       final.BBT = l.BBT - r.BBT;
       final.BCDMH = l.BCDMH - r.BCDMH;
       final.Bicine = l.Bicine - r.Bicine;
       final.Biodispersant = l.Biodispersant - r.Biodispersant;
       final.BOD5 = l.BOD5 - r.BOD5;
       final.Bioreporter = l.Bioreporter - r.Bioreporter;
       final.BMDZ = l.BMDZ - r.BMDZ;
       final.BZT = l.BZT - r.BZT;
       final.BoilerImpurities = l.BoilerImpurities - r.BoilerImpurities;
       final.Butyrate = l.Butyrate - r.Butyrate;
       final.CHz = l.CHz - r.CHz;
       final.CBOD = l.CBOD - r.CBOD;
       final.COD = l.COD - r.COD;
       final.Chlorate = l.Chlorate - r.Chlorate;
       final.ClO2 = l.ClO2 - r.ClO2;
       final.Chlorite = l.Chlorite - r.Chlorite;
       final.DABDMAC = l.DABDMAC - r.DABDMAC;
       final.DTPMPA = l.DTPMPA - r.DTPMPA;
       final.DEHA = l.DEHA - r.DEHA;
       final.DMA = l.DMA - r.DMA;
       final.DBNPA = l.DBNPA - r.DBNPA;
       final.DDDMAC = l.DDDMAC - r.DDDMAC;
       final.DODMAC = l.DODMAC - r.DODMAC;
       final.EDTA = l.EDTA - r.EDTA;
       final.EDA = l.EDA - r.EDA;
       final.Erya = l.Erya - r.Erya;
       final.FOG = l.FOG - r.FOG;
       final.T3 = l.T3 - r.T3;
       final.Formate = l.Formate - r.Formate;
       final.OBr = l.OBr - r.OBr;
       final.Glutaraldehyde = l.Glutaraldehyde - r.Glutaraldehyde;
       final.Glycolate = l.Glycolate - r.Glycolate;
       final.HAcAm90 = l.HAcAm90 - r.HAcAm90;
       final.HAcSS90 = l.HAcSS90 - r.HAcSS90;
       final.HeavyMetalBoiler = l.HeavyMetalBoiler - r.HeavyMetalBoiler;
       final.HEDP = l.HEDP - r.HEDP;
       final.HexametaPO4 = l.HexametaPO4 - r.HexametaPO4;
       final.HMDTMP = l.HMDTMP - r.HMDTMP;
       final.HPA = l.HPA - r.HPA;
       final.HPMA = l.HPMA - r.HPMA;
       final.HSP1 = l.HSP1 - r.HSP1;
       final.HSP2 = l.HSP2 - r.HSP2;
       final.Hydrazine = l.Hydrazine - r.Hydrazine;
       final.HQ = l.HQ - r.HQ;
       final.Isothiazolone = l.Isothiazolone - r.Isothiazolone;
       final.LignoDeSulph = l.LignoDeSulph - r.LignoDeSulph;
       final.HMAc = l.HMAc - r.HMAc;
       final.metaPO4 = l.metaPO4 - r.metaPO4;
       final.MBT = l.MBT - r.MBT;
       final.NaAcSS99 = l.NaAcSS99 - r.NaAcSS99;
       final.NDSA = l.NDSA - r.NDSA;
       final.ODA = l.ODA - r.ODA;
       final.Octylisothiazolone = l.Octylisothiazolone - r.Octylisothiazolone;
       final.Oxalate = l.Oxalate - r.Oxalate;
       final.Pac3Impurities = l.Pac3Impurities - r.Pac3Impurities;
       final.PAPEMP = l.PAPEMP - r.PAPEMP;
       final.PBTC = l.PBTC - r.PBTC;
       final.POAA = l.POAA - r.POAA;
       final.PolyacrylicAcid = l.PolyacrylicAcid - r.PolyacrylicAcid;
       final.PAAQuad = l.PAAQuad - r.PAAQuad;
       final.PolymaleicAcid = l.PolymaleicAcid - r.PolymaleicAcid;
       final.Polyquat = l.Polyquat - r.Polyquat;
       final.Propionate = l.Propionate - r.Propionate;
       final.PSO = l.PSO - r.PSO;
       final.PTSA = l.PTSA - r.PTSA;
       final.Rb = l.Rb - r.Rb;
       final.SiO2Inhibitor_1 = l.SiO2Inhibitor_1 - r.SiO2Inhibitor_1;
       final.SiO2Inhibitor_2 = l.SiO2Inhibitor_2 - r.SiO2Inhibitor_2;
       final.Span60 = l.Span60 - r.Span60;
       final.Sulfamate = l.Sulfamate - r.Sulfamate;
       final.SBOD = l.SBOD - r.SBOD;
       final.tagHSP1 = l.tagHSP1 - r.tagHSP1;
       final.tagHSP2 = l.tagHSP2 - r.tagHSP2;
       final.tagHCP = l.tagHCP - r.tagHCP;
       final.Tannin = l.Tannin - r.Tannin;
       final.TBR_960 = l.TBR_960 - r.TBR_960;
       final.TBR_991 = l.TBR_991 - r.TBR_991;
       final.TEAP = l.TEAP - r.TEAP;
       final.TT = l.TT - r.TT;
       final.TOC = l.TOC - r.TOC;
       final.TSS = l.TSS - r.TSS;
       final.ChloroTT = l.ChloroTT - r.ChloroTT;
       final.SolBOD5 = l.SolBOD5 - r.SolBOD5;
       final.SolCOD = l.SolCOD - r.SolCOD;
       final.SusBOD5 = l.SusBOD5 - r.SusBOD5;
       final.TriazineMSCorrInh = l.TriazineMSCorrInh - r.TriazineMSCorrInh;
       final.Tween20 = l.Tween20 - r.Tween20;
       final.Tween60 = l.Tween60 - r.Tween60;
       final.uOrgPO4 = l.uOrgPO4 - r.uOrgPO4;
       final.WhiteRustInh = l.WhiteRustInh - r.WhiteRustInh;
       final.DCCA = l.DCCA - r.DCCA;
       final.Bronopol = l.Bronopol - r.Bronopol;

       foreach (var tkey in l.Tracers.Keys)
       {
           if (r.Tracers.Keys.Contains(tkey))
               final.Tracers.Add(tkey, l.Tracers[tkey] - r.Tracers[tkey]);
           else
               final.Tracers.Add(tkey, l.Tracers[tkey]);
       }

       return final;
   }
   public static NonconventionalSpecies operator *(NonconventionalSpecies l, Double r)
   {
       NonconventionalSpecies final = new NonconventionalSpecies();
       final.AA = l.AA * r;
       final.AA_AMPS = l.AA_AMPS * r;
       final.AA_Amps_Mining = l.AA_Amps_Mining * r;
       final.AA_PHO = l.AA_PHO * r;
       final.AA_Telomer = l.AA_Telomer * r;
       final.AAEA = l.AAEA * r;
       final.AMP = l.AMP * r;
       final.ATMP = l.ATMP * r;
       final.BBT = l.BBT * r;
       final.BCDMH = l.BCDMH * r;
       final.Bicine = l.Bicine * r;
       final.Biodispersant = l.Biodispersant * r;
       final.BOD5 = l.BOD5 * r;
       final.Bioreporter = l.Bioreporter * r;
       final.BMDZ = l.BMDZ * r;
       final.BZT = l.BZT * r;
       final.BoilerImpurities = l.BoilerImpurities * r;
       final.Butyrate = l.Butyrate * r;
       final.CHz = l.CHz * r;
       final.CBOD = l.CBOD * r;
       final.COD = l.COD * r;
       final.Chlorate = l.Chlorate * r;
       final.ClO2 = l.ClO2 * r;
       final.Chlorite = l.Chlorite * r;
       final.DABDMAC = l.DABDMAC * r;
       final.DTPMPA = l.DTPMPA * r;
       final.DEHA = l.DEHA * r;
       final.DMA = l.DMA * r;
       final.DBNPA = l.DBNPA * r;
       final.DDDMAC = l.DDDMAC * r;
       final.DODMAC = l.DODMAC * r;
       final.EDTA = l.EDTA * r;
       final.EDA = l.EDA * r;
       final.Erya = l.Erya * r;
       final.FOG = l.FOG * r;
       final.T3 = l.T3 * r;
       final.Formate = l.Formate * r;
       final.OBr = l.OBr * r;
       final.Glutaraldehyde = l.Glutaraldehyde * r;
       final.Glycolate = l.Glycolate * r;
       final.HAcAm90 = l.HAcAm90 * r;
       final.HAcSS90 = l.HAcSS90 * r;
       final.HeavyMetalBoiler = l.HeavyMetalBoiler * r;
       final.HEDP = l.HEDP * r;
       final.HexametaPO4 = l.HexametaPO4 * r;
       final.HMDTMP = l.HMDTMP * r;
       final.HPA = l.HPA * r;
       final.HPMA = l.HPMA * r;
       final.HSP1 = l.HSP1 * r;
       final.HSP2 = l.HSP2 * r;
       final.Hydrazine = l.Hydrazine * r;
       final.HQ = l.HQ * r;
       final.Isothiazolone = l.Isothiazolone * r;
       final.LignoDeSulph = l.LignoDeSulph * r;
       final.HMAc = l.HMAc * r;
       final.metaPO4 = l.metaPO4 * r;
       final.MBT = l.MBT * r;
       final.NaAcSS99 = l.NaAcSS99 * r;
       final.NDSA = l.NDSA * r;
       final.ODA = l.ODA * r;
       final.Octylisothiazolone = l.Octylisothiazolone * r;
       final.Oxalate = l.Oxalate * r;
       final.Pac3Impurities = l.Pac3Impurities * r;
       final.PAPEMP = l.PAPEMP * r;
       final.PBTC = l.PBTC * r;
       final.POAA = l.POAA * r;
       final.PolyacrylicAcid = l.PolyacrylicAcid * r;
       final.PAAQuad = l.PAAQuad * r;
       final.PolymaleicAcid = l.PolymaleicAcid * r;
       final.Polyquat = l.Polyquat * r;
       final.Propionate = l.Propionate * r;
       final.PSO = l.PSO * r;
       final.PTSA = l.PTSA * r;
       final.Rb = l.Rb * r;
       final.SiO2Inhibitor_1 = l.SiO2Inhibitor_1 * r;
       final.SiO2Inhibitor_2 = l.SiO2Inhibitor_2 * r;
       final.Span60 = l.Span60 * r;
       final.Sulfamate = l.Sulfamate * r;
       final.SBOD = l.SBOD * r;
       final.tagHSP1 = l.tagHSP1 * r;
       final.tagHSP2 = l.tagHSP2 * r;
       final.tagHCP = l.tagHCP * r;
       final.Tannin = l.Tannin * r;
       final.TBR_960 = l.TBR_960 * r;
       final.TBR_991 = l.TBR_991 * r;
       final.TEAP = l.TEAP * r;
       final.TT = l.TT * r;
       final.TOC = l.TOC * r;
       final.TSS = l.TSS * r;
       final.ChloroTT = l.ChloroTT * r;
       final.SolBOD5 = l.SolBOD5 * r;
       final.SolCOD = l.SolCOD * r;
       final.SusBOD5 = l.SusBOD5 * r;
       final.TriazineMSCorrInh = l.TriazineMSCorrInh * r;
       final.Tween20 = l.Tween20 * r;
       final.Tween60 = l.Tween60 * r;
       final.uOrgPO4 = l.uOrgPO4 * r;
       final.WhiteRustInh = l.WhiteRustInh * r;
       final.DCCA = l.DCCA * r;
       final.Bronopol = l.Bronopol * r;

       foreach (var key in l.Tracers.Keys)
           final.Tracers.Add(key, l.Tracers[key]*r);

       return final;
   }
   public static NonconventionalSpecies operator *(Double l, NonconventionalSpecies r)
   {
       NonconventionalSpecies final = new NonconventionalSpecies();
       final.AA = r.AA * l;
       final.AA_AMPS = r.AA_AMPS * l;
       final.AA_Amps_Mining = r.AA_Amps_Mining * l;
       final.AA_PHO = r.AA_PHO * l;
       final.AA_Telomer = r.AA_Telomer * l;
       final.AAEA = r.AAEA * l;
       final.AMP = r.AMP * l;
       final.ATMP = r.ATMP * l;
       final.BBT = r.BBT * l;
       final.BCDMH = r.BCDMH * l;
       final.Bicine = r.Bicine * l;
       final.Biodispersant = r.Biodispersant * l;
       final.BOD5 = r.BOD5 * l;
       final.Bioreporter = r.Bioreporter * l;
       final.BMDZ = r.BMDZ * l;
       final.BZT = r.BZT * l;
       final.BoilerImpurities = r.BoilerImpurities * l;
       final.Butyrate = r.Butyrate * l;
       final.CHz = r.CHz * l;
       final.CBOD = r.CBOD * l;
       final.COD = r.COD * l;
       final.Chlorate = r.Chlorate * l;
       final.ClO2 = r.ClO2 * l;
       final.Chlorite = r.Chlorite * l;
       final.DABDMAC = r.DABDMAC * l;
       final.DTPMPA = r.DTPMPA * l;
       final.DEHA = r.DEHA * l;
       final.DMA = r.DMA * l;
       final.DBNPA = r.DBNPA * l;
       final.DDDMAC = r.DDDMAC * l;
       final.DODMAC = r.DODMAC * l;
       final.EDTA = r.EDTA * l;
       final.EDA = r.EDA * l;
       final.Erya = r.Erya * l;
       final.FOG = r.FOG * l;
       final.T3 = r.T3 * l;
       final.Formate = r.Formate * l;
       final.OBr = r.OBr * l;
       final.Glutaraldehyde = r.Glutaraldehyde * l;
       final.Glycolate = r.Glycolate * l;
       final.HAcAm90 = r.HAcAm90 * l;
       final.HAcSS90 = r.HAcSS90 * l;
       final.HeavyMetalBoiler = r.HeavyMetalBoiler * l;
       final.HEDP = r.HEDP * l;
       final.HexametaPO4 = r.HexametaPO4 * l;
       final.HMDTMP = r.HMDTMP * l;
       final.HPA = r.HPA * l;
       final.HPMA = r.HPMA * l;
       final.HSP1 = r.HSP1 * l;
       final.HSP2 = r.HSP2 * l;
       final.Hydrazine = r.Hydrazine * l;
       final.HQ = r.HQ * l;
       final.Isothiazolone = r.Isothiazolone * l;
       final.LignoDeSulph = r.LignoDeSulph * l;
       final.HMAc = r.HMAc * l;
       final.metaPO4 = r.metaPO4 * l;
       final.MBT = r.MBT * l;
       final.NaAcSS99 = r.NaAcSS99 * l;
       final.NDSA = r.NDSA * l;
       final.ODA = r.ODA * l;
       final.Octylisothiazolone = r.Octylisothiazolone * l;
       final.Oxalate = r.Oxalate * l;
       final.Pac3Impurities = r.Pac3Impurities * l;
       final.PAPEMP = r.PAPEMP * l;
       final.PBTC = r.PBTC * l;
       final.POAA = r.POAA * l;
       final.PolyacrylicAcid = r.PolyacrylicAcid * l;
       final.PAAQuad = r.PAAQuad * l;
       final.PolymaleicAcid = r.PolymaleicAcid * l;
       final.Polyquat = r.Polyquat * l;
       final.Propionate = r.Propionate * l;
       final.PSO = r.PSO * l;
       final.PTSA = r.PTSA * l;
       final.Rb = r.Rb * l;
       final.SiO2Inhibitor_1 = r.SiO2Inhibitor_1 * l;
       final.SiO2Inhibitor_2 = r.SiO2Inhibitor_2 * l;
       final.Span60 = r.Span60 * l;
       final.Sulfamate = r.Sulfamate * l;
       final.SBOD = r.SBOD * l;
       final.tagHSP1 = r.tagHSP1 * l;
       final.tagHSP2 = r.tagHSP2 * l;
       final.tagHCP = r.tagHCP * l;
       final.Tannin = r.Tannin * l;
       final.TBR_960 = r.TBR_960 * l;
       final.TBR_991 = r.TBR_991 * l;
       final.TEAP = r.TEAP * l;
       final.TT = r.TT * l;
       final.TOC = r.TOC * l;
       final.TSS = r.TSS * l;
       final.ChloroTT = r.ChloroTT * l;
       final.SolBOD5 = r.SolBOD5 * l;
       final.SolCOD = r.SolCOD * l;
       final.SusBOD5 = r.SusBOD5 * l;
       final.TriazineMSCorrInh = r.TriazineMSCorrInh * l;
       final.Tween20 = r.Tween20 * l;
       final.Tween60 = r.Tween60 * l;
       final.uOrgPO4 = r.uOrgPO4 * l;
       final.WhiteRustInh = r.WhiteRustInh * l;
       final.DCCA = r.DCCA * l;
       final.Bronopol = r.Bronopol * l;

       foreach (var key in r.Tracers.Keys)
           final.Tracers.Add(key, r.Tracers[key]*l);

       return final;
   }

   public static NonconventionalSpecies operator *(NonconventionalSpecies l, Dictionary<string, Double> r)
   {
       NonconventionalSpecies final = new NonconventionalSpecies();
       final.AA = l.AA * (r.ContainsKey(nameof(AA)) ? r[nameof(AA)] : 1.0);
       final.AA_AMPS = l.AA_AMPS * (r.ContainsKey(nameof(AA_AMPS)) ? r[nameof(AA_AMPS)] : 1.0);
       final.AA_Amps_Mining = l.AA_Amps_Mining * (r.ContainsKey(nameof(AA_Amps_Mining)) ? r[nameof(AA_Amps_Mining)] : 1.0);
       final.AA_PHO = l.AA_PHO * (r.ContainsKey(nameof(AA_PHO)) ? r[nameof(AA_PHO)] : 1.0);
       final.AA_Telomer = l.AA_Telomer * (r.ContainsKey(nameof(AA_Telomer)) ? r[nameof(AA_Telomer)] : 1.0);
       final.AAEA = l.AAEA * (r.ContainsKey(nameof(AAEA)) ? r[nameof(AAEA)] : 1.0);
       final.AMP = l.AMP * (r.ContainsKey(nameof(AMP)) ? r[nameof(AMP)] : 1.0);
       final.ATMP = l.ATMP * (r.ContainsKey(nameof(ATMP)) ? r[nameof(ATMP)] : 1.0);
       final.BBT = l.BBT * (r.ContainsKey(nameof(BBT)) ? r[nameof(BBT)] : 1.0);
       final.BCDMH = l.BCDMH * (r.ContainsKey(nameof(BCDMH)) ? r[nameof(BCDMH)] : 1.0);
       final.Bicine = l.Bicine * (r.ContainsKey(nameof(Bicine)) ? r[nameof(Bicine)] : 1.0);
       final.Biodispersant = l.Biodispersant * (r.ContainsKey(nameof(Biodispersant)) ? r[nameof(Biodispersant)] : 1.0);
       final.BOD5 = l.BOD5 * (r.ContainsKey(nameof(BOD5)) ? r[nameof(BOD5)] : 1.0);
       final.Bioreporter = l.Bioreporter * (r.ContainsKey(nameof(Bioreporter)) ? r[nameof(Bioreporter)] : 1.0);
       final.BMDZ = l.BMDZ * (r.ContainsKey(nameof(BMDZ)) ? r[nameof(BMDZ)] : 1.0);
       final.BZT = l.BZT * (r.ContainsKey(nameof(BZT)) ? r[nameof(BZT)] : 1.0);
       final.BoilerImpurities = l.BoilerImpurities * (r.ContainsKey(nameof(BoilerImpurities)) ? r[nameof(BoilerImpurities)] : 1.0);
       final.Butyrate = l.Butyrate * (r.ContainsKey(nameof(Butyrate)) ? r[nameof(Butyrate)] : 1.0);
       final.CHz = l.CHz * (r.ContainsKey(nameof(CHz)) ? r[nameof(CHz)] : 1.0);
       final.CBOD = l.CBOD * (r.ContainsKey(nameof(CBOD)) ? r[nameof(CBOD)] : 1.0);
       final.COD = l.COD * (r.ContainsKey(nameof(COD)) ? r[nameof(COD)] : 1.0);
       final.Chlorate = l.Chlorate * (r.ContainsKey(nameof(Chlorate)) ? r[nameof(Chlorate)] : 1.0);
       final.ClO2 = l.ClO2 * (r.ContainsKey(nameof(ClO2)) ? r[nameof(ClO2)] : 1.0);
       final.Chlorite = l.Chlorite * (r.ContainsKey(nameof(Chlorite)) ? r[nameof(Chlorite)] : 1.0);
       final.DABDMAC = l.DABDMAC * (r.ContainsKey(nameof(DABDMAC)) ? r[nameof(DABDMAC)] : 1.0);
       final.DTPMPA = l.DTPMPA * (r.ContainsKey(nameof(DTPMPA)) ? r[nameof(DTPMPA)] : 1.0);
       final.DEHA = l.DEHA * (r.ContainsKey(nameof(DEHA)) ? r[nameof(DEHA)] : 1.0);
       final.DMA = l.DMA * (r.ContainsKey(nameof(DMA)) ? r[nameof(DMA)] : 1.0);
       final.DBNPA = l.DBNPA * (r.ContainsKey(nameof(DBNPA)) ? r[nameof(DBNPA)] : 1.0);
       final.DDDMAC = l.DDDMAC * (r.ContainsKey(nameof(DDDMAC)) ? r[nameof(DDDMAC)] : 1.0);
       final.DODMAC = l.DODMAC * (r.ContainsKey(nameof(DODMAC)) ? r[nameof(DODMAC)] : 1.0);
       final.EDTA = l.EDTA * (r.ContainsKey(nameof(EDTA)) ? r[nameof(EDTA)] : 1.0);
       final.EDA = l.EDA * (r.ContainsKey(nameof(EDA)) ? r[nameof(EDA)] : 1.0);
       final.Erya = l.Erya * (r.ContainsKey(nameof(Erya)) ? r[nameof(Erya)] : 1.0);
       final.FOG = l.FOG * (r.ContainsKey(nameof(FOG)) ? r[nameof(FOG)] : 1.0);
       final.T3 = l.T3 * (r.ContainsKey(nameof(T3)) ? r[nameof(T3)] : 1.0);
       final.Formate = l.Formate * (r.ContainsKey(nameof(Formate)) ? r[nameof(Formate)] : 1.0);
       final.OBr = l.OBr * (r.ContainsKey(nameof(OBr)) ? r[nameof(OBr)] : 1.0);
       final.Glutaraldehyde = l.Glutaraldehyde * (r.ContainsKey(nameof(Glutaraldehyde)) ? r[nameof(Glutaraldehyde)] : 1.0);
       final.Glycolate = l.Glycolate * (r.ContainsKey(nameof(Glycolate)) ? r[nameof(Glycolate)] : 1.0);
       final.HAcAm90 = l.HAcAm90 * (r.ContainsKey(nameof(HAcAm90)) ? r[nameof(HAcAm90)] : 1.0);
       final.HAcSS90 = l.HAcSS90 * (r.ContainsKey(nameof(HAcSS90)) ? r[nameof(HAcSS90)] : 1.0);
       final.HeavyMetalBoiler = l.HeavyMetalBoiler * (r.ContainsKey(nameof(HeavyMetalBoiler)) ? r[nameof(HeavyMetalBoiler)] : 1.0);
       final.HEDP = l.HEDP * (r.ContainsKey(nameof(HEDP)) ? r[nameof(HEDP)] : 1.0);
       final.HexametaPO4 = l.HexametaPO4 * (r.ContainsKey(nameof(HexametaPO4)) ? r[nameof(HexametaPO4)] : 1.0);
       final.HMDTMP = l.HMDTMP * (r.ContainsKey(nameof(HMDTMP)) ? r[nameof(HMDTMP)] : 1.0);
       final.HPA = l.HPA * (r.ContainsKey(nameof(HPA)) ? r[nameof(HPA)] : 1.0);
       final.HPMA = l.HPMA * (r.ContainsKey(nameof(HPMA)) ? r[nameof(HPMA)] : 1.0);
       final.HSP1 = l.HSP1 * (r.ContainsKey(nameof(HSP1)) ? r[nameof(HSP1)] : 1.0);
       final.HSP2 = l.HSP2 * (r.ContainsKey(nameof(HSP2)) ? r[nameof(HSP2)] : 1.0);
       final.Hydrazine = l.Hydrazine * (r.ContainsKey(nameof(Hydrazine)) ? r[nameof(Hydrazine)] : 1.0);
       final.HQ = l.HQ * (r.ContainsKey(nameof(HQ)) ? r[nameof(HQ)] : 1.0);
       final.Isothiazolone = l.Isothiazolone * (r.ContainsKey(nameof(Isothiazolone)) ? r[nameof(Isothiazolone)] : 1.0);
       final.LignoDeSulph = l.LignoDeSulph * (r.ContainsKey(nameof(LignoDeSulph)) ? r[nameof(LignoDeSulph)] : 1.0);
       final.HMAc = l.HMAc * (r.ContainsKey(nameof(HMAc)) ? r[nameof(HMAc)] : 1.0);
       final.metaPO4 = l.metaPO4 * (r.ContainsKey(nameof(metaPO4)) ? r[nameof(metaPO4)] : 1.0);
       final.MBT = l.MBT * (r.ContainsKey(nameof(MBT)) ? r[nameof(MBT)] : 1.0);
       final.NaAcSS99 = l.NaAcSS99 * (r.ContainsKey(nameof(NaAcSS99)) ? r[nameof(NaAcSS99)] : 1.0);
       final.NDSA = l.NDSA * (r.ContainsKey(nameof(NDSA)) ? r[nameof(NDSA)] : 1.0);
       final.ODA = l.ODA * (r.ContainsKey(nameof(ODA)) ? r[nameof(ODA)] : 1.0);
       final.Octylisothiazolone = l.Octylisothiazolone * (r.ContainsKey(nameof(Octylisothiazolone)) ? r[nameof(Octylisothiazolone)] : 1.0);
       final.Oxalate = l.Oxalate * (r.ContainsKey(nameof(Oxalate)) ? r[nameof(Oxalate)] : 1.0);
       final.Pac3Impurities = l.Pac3Impurities * (r.ContainsKey(nameof(Pac3Impurities)) ? r[nameof(Pac3Impurities)] : 1.0);
       final.PAPEMP = l.PAPEMP * (r.ContainsKey(nameof(PAPEMP)) ? r[nameof(PAPEMP)] : 1.0);
       final.PBTC = l.PBTC * (r.ContainsKey(nameof(PBTC)) ? r[nameof(PBTC)] : 1.0);
       final.POAA = l.POAA * (r.ContainsKey(nameof(POAA)) ? r[nameof(POAA)] : 1.0);
       final.PolyacrylicAcid = l.PolyacrylicAcid * (r.ContainsKey(nameof(PolyacrylicAcid)) ? r[nameof(PolyacrylicAcid)] : 1.0);
       final.PAAQuad = l.PAAQuad * (r.ContainsKey(nameof(PAAQuad)) ? r[nameof(PAAQuad)] : 1.0);
       final.PolymaleicAcid = l.PolymaleicAcid * (r.ContainsKey(nameof(PolymaleicAcid)) ? r[nameof(PolymaleicAcid)] : 1.0);
       final.Polyquat = l.Polyquat * (r.ContainsKey(nameof(Polyquat)) ? r[nameof(Polyquat)] : 1.0);
       final.Propionate = l.Propionate * (r.ContainsKey(nameof(Propionate)) ? r[nameof(Propionate)] : 1.0);
       final.PSO = l.PSO * (r.ContainsKey(nameof(PSO)) ? r[nameof(PSO)] : 1.0);
       final.PTSA = l.PTSA * (r.ContainsKey(nameof(PTSA)) ? r[nameof(PTSA)] : 1.0);
       final.Rb = l.Rb * (r.ContainsKey(nameof(Rb)) ? r[nameof(Rb)] : 1.0);
       final.SiO2Inhibitor_1 = l.SiO2Inhibitor_1 * (r.ContainsKey(nameof(SiO2Inhibitor_1)) ? r[nameof(SiO2Inhibitor_1)] : 1.0);
       final.SiO2Inhibitor_2 = l.SiO2Inhibitor_2 * (r.ContainsKey(nameof(SiO2Inhibitor_2)) ? r[nameof(SiO2Inhibitor_2)] : 1.0);
       final.Span60 = l.Span60 * (r.ContainsKey(nameof(Span60)) ? r[nameof(Span60)] : 1.0);
       final.Sulfamate = l.Sulfamate * (r.ContainsKey(nameof(Sulfamate)) ? r[nameof(Sulfamate)] : 1.0);
       final.SBOD = l.SBOD * (r.ContainsKey(nameof(SBOD)) ? r[nameof(SBOD)] : 1.0);
       final.tagHSP1 = l.tagHSP1 * (r.ContainsKey(nameof(tagHSP1)) ? r[nameof(tagHSP1)] : 1.0);
       final.tagHSP2 = l.tagHSP2 * (r.ContainsKey(nameof(tagHSP2)) ? r[nameof(tagHSP2)] : 1.0);
       final.tagHCP = l.tagHCP * (r.ContainsKey(nameof(tagHCP)) ? r[nameof(tagHCP)] : 1.0);
       final.Tannin = l.Tannin * (r.ContainsKey(nameof(Tannin)) ? r[nameof(Tannin)] : 1.0);
       final.TBR_960 = l.TBR_960 * (r.ContainsKey(nameof(TBR_960)) ? r[nameof(TBR_960)] : 1.0);
       final.TBR_991 = l.TBR_991 * (r.ContainsKey(nameof(TBR_991)) ? r[nameof(TBR_991)] : 1.0);
       final.TEAP = l.TEAP * (r.ContainsKey(nameof(TEAP)) ? r[nameof(TEAP)] : 1.0);
       final.TT = l.TT * (r.ContainsKey(nameof(TT)) ? r[nameof(TT)] : 1.0);
       final.TOC = l.TOC * (r.ContainsKey(nameof(TOC)) ? r[nameof(TOC)] : 1.0);
       final.TSS = l.TSS * (r.ContainsKey(nameof(TSS)) ? r[nameof(TSS)] : 1.0);
       final.ChloroTT = l.ChloroTT * (r.ContainsKey(nameof(ChloroTT)) ? r[nameof(ChloroTT)] : 1.0);
       final.SolBOD5 = l.SolBOD5 * (r.ContainsKey(nameof(SolBOD5)) ? r[nameof(SolBOD5)] : 1.0);
       final.SolCOD = l.SolCOD * (r.ContainsKey(nameof(SolCOD)) ? r[nameof(SolCOD)] : 1.0);
       final.SusBOD5 = l.SusBOD5 * (r.ContainsKey(nameof(SusBOD5)) ? r[nameof(SusBOD5)] : 1.0);
       final.TriazineMSCorrInh = l.TriazineMSCorrInh * (r.ContainsKey(nameof(TriazineMSCorrInh)) ? r[nameof(TriazineMSCorrInh)] : 1.0);
       final.Tween20 = l.Tween20 * (r.ContainsKey(nameof(Tween20)) ? r[nameof(Tween20)] : 1.0);
       final.Tween60 = l.Tween60 * (r.ContainsKey(nameof(Tween60)) ? r[nameof(Tween60)] : 1.0);
       final.uOrgPO4 = l.uOrgPO4 * (r.ContainsKey(nameof(uOrgPO4)) ? r[nameof(uOrgPO4)] : 1.0);
       final.WhiteRustInh = l.WhiteRustInh * (r.ContainsKey(nameof(WhiteRustInh)) ? r[nameof(WhiteRustInh)] : 1.0);
       final.DCCA = l.DCCA * (r.ContainsKey(nameof(DCCA)) ? r[nameof(DCCA)] : 1.0);
       final.Bronopol = l.Bronopol * (r.ContainsKey(nameof(Bronopol)) ? r[nameof(Bronopol)] : 1.0);
       foreach (var tkey in l.Tracers.Keys)
           final.Tracers.Add(tkey, l.Tracers[tkey] * (r.ContainsKey(l.Tracers[tkey].ShortName) ? r[l.Tracers[tkey].ShortName] : 1.0));

       return final;
   }

   public static NonconventionalSpecies operator *(Dictionary<string, Double> l, NonconventionalSpecies r)
   {
       NonconventionalSpecies final = new NonconventionalSpecies();
       final.AA = r.AA * (l.ContainsKey(nameof(AA)) ? l[nameof(AA)] : 1.0);
       final.AA_AMPS = r.AA_AMPS * (l.ContainsKey(nameof(AA_AMPS)) ? l[nameof(AA_AMPS)] : 1.0);
       final.AA_Amps_Mining = r.AA_Amps_Mining * (l.ContainsKey(nameof(AA_Amps_Mining)) ? l[nameof(AA_Amps_Mining)] : 1.0);
       final.AA_PHO = r.AA_PHO * (l.ContainsKey(nameof(AA_PHO)) ? l[nameof(AA_PHO)] : 1.0);
       final.AA_Telomer = r.AA_Telomer * (l.ContainsKey(nameof(AA_Telomer)) ? l[nameof(AA_Telomer)] : 1.0);
       final.AAEA = r.AAEA * (l.ContainsKey(nameof(AAEA)) ? l[nameof(AAEA)] : 1.0);
       final.AMP = r.AMP * (l.ContainsKey(nameof(AMP)) ? l[nameof(AMP)] : 1.0);
       final.ATMP = r.ATMP * (l.ContainsKey(nameof(ATMP)) ? l[nameof(ATMP)] : 1.0);
       final.BBT = r.BBT * (l.ContainsKey(nameof(BBT)) ? l[nameof(BBT)] : 1.0);
       final.BCDMH = r.BCDMH * (l.ContainsKey(nameof(BCDMH)) ? l[nameof(BCDMH)] : 1.0);
       final.Bicine = r.Bicine * (l.ContainsKey(nameof(Bicine)) ? l[nameof(Bicine)] : 1.0);
       final.Biodispersant = r.Biodispersant * (l.ContainsKey(nameof(Biodispersant)) ? l[nameof(Biodispersant)] : 1.0);
       final.BOD5 = r.BOD5 * (l.ContainsKey(nameof(BOD5)) ? l[nameof(BOD5)] : 1.0);
       final.Bioreporter = r.Bioreporter * (l.ContainsKey(nameof(Bioreporter)) ? l[nameof(Bioreporter)] : 1.0);
       final.BMDZ = r.BMDZ * (l.ContainsKey(nameof(BMDZ)) ? l[nameof(BMDZ)] : 1.0);
       final.BZT = r.BZT * (l.ContainsKey(nameof(BZT)) ? l[nameof(BZT)] : 1.0);
       final.BoilerImpurities = r.BoilerImpurities * (l.ContainsKey(nameof(BoilerImpurities)) ? l[nameof(BoilerImpurities)] : 1.0);
       final.Butyrate = r.Butyrate * (l.ContainsKey(nameof(Butyrate)) ? l[nameof(Butyrate)] : 1.0);
       final.CHz = r.CHz * (l.ContainsKey(nameof(CHz)) ? l[nameof(CHz)] : 1.0);
       final.CBOD = r.CBOD * (l.ContainsKey(nameof(CBOD)) ? l[nameof(CBOD)] : 1.0);
       final.COD = r.COD * (l.ContainsKey(nameof(COD)) ? l[nameof(COD)] : 1.0);
       final.Chlorate = r.Chlorate * (l.ContainsKey(nameof(Chlorate)) ? l[nameof(Chlorate)] : 1.0);
       final.ClO2 = r.ClO2 * (l.ContainsKey(nameof(ClO2)) ? l[nameof(ClO2)] : 1.0);
       final.Chlorite = r.Chlorite * (l.ContainsKey(nameof(Chlorite)) ? l[nameof(Chlorite)] : 1.0);
       final.DABDMAC = r.DABDMAC * (l.ContainsKey(nameof(DABDMAC)) ? l[nameof(DABDMAC)] : 1.0);
       final.DTPMPA = r.DTPMPA * (l.ContainsKey(nameof(DTPMPA)) ? l[nameof(DTPMPA)] : 1.0);
       final.DEHA = r.DEHA * (l.ContainsKey(nameof(DEHA)) ? l[nameof(DEHA)] : 1.0);
       final.DMA = r.DMA * (l.ContainsKey(nameof(DMA)) ? l[nameof(DMA)] : 1.0);
       final.DBNPA = r.DBNPA * (l.ContainsKey(nameof(DBNPA)) ? l[nameof(DBNPA)] : 1.0);
       final.DDDMAC = r.DDDMAC * (l.ContainsKey(nameof(DDDMAC)) ? l[nameof(DDDMAC)] : 1.0);
       final.DODMAC = r.DODMAC * (l.ContainsKey(nameof(DODMAC)) ? l[nameof(DODMAC)] : 1.0);
       final.EDTA = r.EDTA * (l.ContainsKey(nameof(EDTA)) ? l[nameof(EDTA)] : 1.0);
       final.EDA = r.EDA * (l.ContainsKey(nameof(EDA)) ? l[nameof(EDA)] : 1.0);
       final.Erya = r.Erya * (l.ContainsKey(nameof(Erya)) ? l[nameof(Erya)] : 1.0);
       final.FOG = r.FOG * (l.ContainsKey(nameof(FOG)) ? l[nameof(FOG)] : 1.0);
       final.T3 = r.T3 * (l.ContainsKey(nameof(T3)) ? l[nameof(T3)] : 1.0);
       final.Formate = r.Formate * (l.ContainsKey(nameof(Formate)) ? l[nameof(Formate)] : 1.0);
       final.OBr = r.OBr * (l.ContainsKey(nameof(OBr)) ? l[nameof(OBr)] : 1.0);
       final.Glutaraldehyde = r.Glutaraldehyde * (l.ContainsKey(nameof(Glutaraldehyde)) ? l[nameof(Glutaraldehyde)] : 1.0);
       final.Glycolate = r.Glycolate * (l.ContainsKey(nameof(Glycolate)) ? l[nameof(Glycolate)] : 1.0);
       final.HAcAm90 = r.HAcAm90 * (l.ContainsKey(nameof(HAcAm90)) ? l[nameof(HAcAm90)] : 1.0);
       final.HAcSS90 = r.HAcSS90 * (l.ContainsKey(nameof(HAcSS90)) ? l[nameof(HAcSS90)] : 1.0);
       final.HeavyMetalBoiler = r.HeavyMetalBoiler * (l.ContainsKey(nameof(HeavyMetalBoiler)) ? l[nameof(HeavyMetalBoiler)] : 1.0);
       final.HEDP = r.HEDP * (l.ContainsKey(nameof(HEDP)) ? l[nameof(HEDP)] : 1.0);
       final.HexametaPO4 = r.HexametaPO4 * (l.ContainsKey(nameof(HexametaPO4)) ? l[nameof(HexametaPO4)] : 1.0);
       final.HMDTMP = r.HMDTMP * (l.ContainsKey(nameof(HMDTMP)) ? l[nameof(HMDTMP)] : 1.0);
       final.HPA = r.HPA * (l.ContainsKey(nameof(HPA)) ? l[nameof(HPA)] : 1.0);
       final.HPMA = r.HPMA * (l.ContainsKey(nameof(HPMA)) ? l[nameof(HPMA)] : 1.0);
       final.HSP1 = r.HSP1 * (l.ContainsKey(nameof(HSP1)) ? l[nameof(HSP1)] : 1.0);
       final.HSP2 = r.HSP2 * (l.ContainsKey(nameof(HSP2)) ? l[nameof(HSP2)] : 1.0);
       final.Hydrazine = r.Hydrazine * (l.ContainsKey(nameof(Hydrazine)) ? l[nameof(Hydrazine)] : 1.0);
       final.HQ = r.HQ * (l.ContainsKey(nameof(HQ)) ? l[nameof(HQ)] : 1.0);
       final.Isothiazolone = r.Isothiazolone * (l.ContainsKey(nameof(Isothiazolone)) ? l[nameof(Isothiazolone)] : 1.0);
       final.LignoDeSulph = r.LignoDeSulph * (l.ContainsKey(nameof(LignoDeSulph)) ? l[nameof(LignoDeSulph)] : 1.0);
       final.HMAc = r.HMAc * (l.ContainsKey(nameof(HMAc)) ? l[nameof(HMAc)] : 1.0);
       final.metaPO4 = r.metaPO4 * (l.ContainsKey(nameof(metaPO4)) ? l[nameof(metaPO4)] : 1.0);
       final.MBT = r.MBT * (l.ContainsKey(nameof(MBT)) ? l[nameof(MBT)] : 1.0);
       final.NaAcSS99 = r.NaAcSS99 * (l.ContainsKey(nameof(NaAcSS99)) ? l[nameof(NaAcSS99)] : 1.0);
       final.NDSA = r.NDSA * (l.ContainsKey(nameof(NDSA)) ? l[nameof(NDSA)] : 1.0);
       final.ODA = r.ODA * (l.ContainsKey(nameof(ODA)) ? l[nameof(ODA)] : 1.0);
       final.Octylisothiazolone = r.Octylisothiazolone * (l.ContainsKey(nameof(Octylisothiazolone)) ? l[nameof(Octylisothiazolone)] : 1.0);
       final.Oxalate = r.Oxalate * (l.ContainsKey(nameof(Oxalate)) ? l[nameof(Oxalate)] : 1.0);
       final.Pac3Impurities = r.Pac3Impurities * (l.ContainsKey(nameof(Pac3Impurities)) ? l[nameof(Pac3Impurities)] : 1.0);
       final.PAPEMP = r.PAPEMP * (l.ContainsKey(nameof(PAPEMP)) ? l[nameof(PAPEMP)] : 1.0);
       final.PBTC = r.PBTC * (l.ContainsKey(nameof(PBTC)) ? l[nameof(PBTC)] : 1.0);
       final.POAA = r.POAA * (l.ContainsKey(nameof(POAA)) ? l[nameof(POAA)] : 1.0);
       final.PolyacrylicAcid = r.PolyacrylicAcid * (l.ContainsKey(nameof(PolyacrylicAcid)) ? l[nameof(PolyacrylicAcid)] : 1.0);
       final.PAAQuad = r.PAAQuad * (l.ContainsKey(nameof(PAAQuad)) ? l[nameof(PAAQuad)] : 1.0);
       final.PolymaleicAcid = r.PolymaleicAcid * (l.ContainsKey(nameof(PolymaleicAcid)) ? l[nameof(PolymaleicAcid)] : 1.0);
       final.Polyquat = r.Polyquat * (l.ContainsKey(nameof(Polyquat)) ? l[nameof(Polyquat)] : 1.0);
       final.Propionate = r.Propionate * (l.ContainsKey(nameof(Propionate)) ? l[nameof(Propionate)] : 1.0);
       final.PSO = r.PSO * (l.ContainsKey(nameof(PSO)) ? l[nameof(PSO)] : 1.0);
       final.PTSA = r.PTSA * (l.ContainsKey(nameof(PTSA)) ? l[nameof(PTSA)] : 1.0);
       final.Rb = r.Rb * (l.ContainsKey(nameof(Rb)) ? l[nameof(Rb)] : 1.0);
       final.SiO2Inhibitor_1 = r.SiO2Inhibitor_1 * (l.ContainsKey(nameof(SiO2Inhibitor_1)) ? l[nameof(SiO2Inhibitor_1)] : 1.0);
       final.SiO2Inhibitor_2 = r.SiO2Inhibitor_2 * (l.ContainsKey(nameof(SiO2Inhibitor_2)) ? l[nameof(SiO2Inhibitor_2)] : 1.0);
       final.Span60 = r.Span60 * (l.ContainsKey(nameof(Span60)) ? l[nameof(Span60)] : 1.0);
       final.Sulfamate = r.Sulfamate * (l.ContainsKey(nameof(Sulfamate)) ? l[nameof(Sulfamate)] : 1.0);
       final.SBOD = r.SBOD * (l.ContainsKey(nameof(SBOD)) ? l[nameof(SBOD)] : 1.0);
       final.tagHSP1 = r.tagHSP1 * (l.ContainsKey(nameof(tagHSP1)) ? l[nameof(tagHSP1)] : 1.0);
       final.tagHSP2 = r.tagHSP2 * (l.ContainsKey(nameof(tagHSP2)) ? l[nameof(tagHSP2)] : 1.0);
       final.tagHCP = r.tagHCP * (l.ContainsKey(nameof(tagHCP)) ? l[nameof(tagHCP)] : 1.0);
       final.Tannin = r.Tannin * (l.ContainsKey(nameof(Tannin)) ? l[nameof(Tannin)] : 1.0);
       final.TBR_960 = r.TBR_960 * (l.ContainsKey(nameof(TBR_960)) ? l[nameof(TBR_960)] : 1.0);
       final.TBR_991 = r.TBR_991 * (l.ContainsKey(nameof(TBR_991)) ? l[nameof(TBR_991)] : 1.0);
       final.TEAP = r.TEAP * (l.ContainsKey(nameof(TEAP)) ? l[nameof(TEAP)] : 1.0);
       final.TT = r.TT * (l.ContainsKey(nameof(TT)) ? l[nameof(TT)] : 1.0);
       final.TOC = r.TOC * (l.ContainsKey(nameof(TOC)) ? l[nameof(TOC)] : 1.0);
       final.TSS = r.TSS * (l.ContainsKey(nameof(TSS)) ? l[nameof(TSS)] : 1.0);
       final.ChloroTT = r.ChloroTT * (l.ContainsKey(nameof(ChloroTT)) ? l[nameof(ChloroTT)] : 1.0);
       final.SolBOD5 = r.SolBOD5 * (l.ContainsKey(nameof(SolBOD5)) ? l[nameof(SolBOD5)] : 1.0);
       final.SolCOD = r.SolCOD * (l.ContainsKey(nameof(SolCOD)) ? l[nameof(SolCOD)] : 1.0);
       final.SusBOD5 = r.SusBOD5 * (l.ContainsKey(nameof(SusBOD5)) ? l[nameof(SusBOD5)] : 1.0);
       final.TriazineMSCorrInh = r.TriazineMSCorrInh * (l.ContainsKey(nameof(TriazineMSCorrInh)) ? l[nameof(TriazineMSCorrInh)] : 1.0);
       final.Tween20 = r.Tween20 * (l.ContainsKey(nameof(Tween20)) ? l[nameof(Tween20)] : 1.0);
       final.Tween60 = r.Tween60 * (l.ContainsKey(nameof(Tween60)) ? l[nameof(Tween60)] : 1.0);
       final.uOrgPO4 = r.uOrgPO4 * (l.ContainsKey(nameof(uOrgPO4)) ? l[nameof(uOrgPO4)] : 1.0);
       final.WhiteRustInh = r.WhiteRustInh * (l.ContainsKey(nameof(WhiteRustInh)) ? l[nameof(WhiteRustInh)] : 1.0);
       final.DCCA = r.DCCA * (l.ContainsKey(nameof(DCCA)) ? l[nameof(DCCA)] : 1.0);
       final.Bronopol = r.Bronopol * (l.ContainsKey(nameof(Bronopol)) ? l[nameof(Bronopol)] : 1.0);

       foreach (var tkey in r.Tracers.Keys)
           final.Tracers.Add(tkey, r.Tracers[tkey] * (l.ContainsKey(r.Tracers[tkey].ShortName) ? l[r.Tracers[tkey].ShortName] : 1.0));

       return final;
   }

   public static NonconventionalSpecies operator /(NonconventionalSpecies l, Double r)
   {
       NonconventionalSpecies final = new NonconventionalSpecies();
       final.AA = l.AA / r;
       final.AA_AMPS = l.AA_AMPS / r;
       final.AA_Amps_Mining = l.AA_Amps_Mining / r;
       final.AA_PHO = l.AA_PHO / r;
       final.AA_Telomer = l.AA_Telomer / r;
       final.AAEA = l.AAEA / r;
       final.AMP = l.AMP / r;
       final.ATMP = l.ATMP / r;
       final.BBT = l.BBT / r;
       final.BCDMH = l.BCDMH / r;
       final.Bicine = l.Bicine / r;
       final.Biodispersant = l.Biodispersant / r;
       final.BOD5 = l.BOD5 / r;
       final.Bioreporter = l.Bioreporter / r;
       final.BMDZ = l.BMDZ / r;
       final.BZT = l.BZT / r;
       final.BoilerImpurities = l.BoilerImpurities / r;
       final.Butyrate = l.Butyrate / r;
       final.CHz = l.CHz / r;
       final.CBOD = l.CBOD / r;
       final.COD = l.COD / r;
       final.Chlorate = l.Chlorate / r;
       final.ClO2 = l.ClO2 / r;
       final.Chlorite = l.Chlorite / r;
       final.DABDMAC = l.DABDMAC / r;
       final.DTPMPA = l.DTPMPA / r;
       final.DEHA = l.DEHA / r;
       final.DMA = l.DMA / r;
       final.DBNPA = l.DBNPA / r;
       final.DDDMAC = l.DDDMAC / r;
       final.DODMAC = l.DODMAC / r;
       final.EDTA = l.EDTA / r;
       final.EDA = l.EDA / r;
       final.Erya = l.Erya / r;
       final.FOG = l.FOG / r;
       final.T3 = l.T3 / r;
       final.Formate = l.Formate / r;
       final.OBr = l.OBr / r;
       final.Glutaraldehyde = l.Glutaraldehyde / r;
       final.Glycolate = l.Glycolate / r;
       final.HAcAm90 = l.HAcAm90 / r;
       final.HAcSS90 = l.HAcSS90 / r;
       final.HeavyMetalBoiler = l.HeavyMetalBoiler / r;
       final.HEDP = l.HEDP / r;
       final.HexametaPO4 = l.HexametaPO4 / r;
       final.HMDTMP = l.HMDTMP / r;
       final.HPA = l.HPA / r;
       final.HPMA = l.HPMA / r;
       final.HSP1 = l.HSP1 / r;
       final.HSP2 = l.HSP2 / r;
       final.Hydrazine = l.Hydrazine / r;
       final.HQ = l.HQ / r;
       final.Isothiazolone = l.Isothiazolone / r;
       final.LignoDeSulph = l.LignoDeSulph / r;
       final.HMAc = l.HMAc / r;
       final.metaPO4 = l.metaPO4 / r;
       final.MBT = l.MBT / r;
       final.NaAcSS99 = l.NaAcSS99 / r;
       final.NDSA = l.NDSA / r;
       final.ODA = l.ODA / r;
       final.Octylisothiazolone = l.Octylisothiazolone / r;
       final.Oxalate = l.Oxalate / r;
       final.Pac3Impurities = l.Pac3Impurities / r;
       final.PAPEMP = l.PAPEMP / r;
       final.PBTC = l.PBTC / r;
       final.POAA = l.POAA / r;
       final.PolyacrylicAcid = l.PolyacrylicAcid / r;
       final.PAAQuad = l.PAAQuad / r;
       final.PolymaleicAcid = l.PolymaleicAcid / r;
       final.Polyquat = l.Polyquat / r;
       final.Propionate = l.Propionate / r;
       final.PSO = l.PSO / r;
       final.PTSA = l.PTSA / r;
       final.Rb = l.Rb / r;
       final.SiO2Inhibitor_1 = l.SiO2Inhibitor_1 / r;
       final.SiO2Inhibitor_2 = l.SiO2Inhibitor_2 / r;
       final.Span60 = l.Span60 / r;
       final.Sulfamate = l.Sulfamate / r;
       final.SBOD = l.SBOD / r;
       final.tagHSP1 = l.tagHSP1 / r;
       final.tagHSP2 = l.tagHSP2 / r;
       final.tagHCP = l.tagHCP / r;
       final.Tannin = l.Tannin / r;
       final.TBR_960 = l.TBR_960 / r;
       final.TBR_991 = l.TBR_991 / r;
       final.TEAP = l.TEAP / r;
       final.TT = l.TT / r;
       final.TOC = l.TOC / r;
       final.TSS = l.TSS / r;
       final.ChloroTT = l.ChloroTT / r;
       final.SolBOD5 = l.SolBOD5 / r;
       final.SolCOD = l.SolCOD / r;
       final.SusBOD5 = l.SusBOD5 / r;
       final.TriazineMSCorrInh = l.TriazineMSCorrInh / r;
       final.Tween20 = l.Tween20 / r;
       final.Tween60 = l.Tween60 / r;
       final.uOrgPO4 = l.uOrgPO4 / r;
       final.WhiteRustInh = l.WhiteRustInh / r;
       final.DCCA = l.DCCA / r;
       final.Bronopol = l.Bronopol / r;

       foreach (var key in l.Tracers.Keys)
           final.Tracers.Add(key, l.Tracers[key] / r);

       return final;
   }

   public void SetValueByName(string shortName, Double value)
    {
      switch (shortName)
        {
            case "AA":
                AA = new AA(value);
                break;
            case "AA_AMPS":
                AA_AMPS = new AA_AMPS(value);
                break;
            case "AA_Amps_Mining":
                AA_Amps_Mining = new AA_Amps_Mining(value);
                break;
            case "AA_PHO":
                AA_PHO = new AA_PHO(value);
                break;
            case "AA_Telomer":
                AA_Telomer = new AA_Telomer(value);
                break;
            case "AAEA":
                AAEA = new AAEA(value);
                break;
            case "AMP":
                AMP = new AMP(value);
                break;
            case "ATMP":
                ATMP = new ATMP(value);
                break;
            case "BBT":
                BBT = new BBT(value);
                break;
            case "BCDMH":
                BCDMH = new BCDMH(value);
                break;
            case "Bicine":
                Bicine = new Bicine(value);
                break;
            case "Biodispersant":
                Biodispersant = new Biodispersant(value);
                break;
            case "BOD5":
                BOD5 = new BiologicalOxygenDemand5Day(value);
                break;
            case "Bioreporter":
                Bioreporter = new Bioreporter(value);
                break;
            case "BMDZ":
                BMDZ = new Benzimidazole(value);
                break;
            case "BZT":
                BZT = new Benzotriazole(value);
                break;
            case "BoilerImpurities":
                BoilerImpurities = new BoilerImpurities(value);
                break;
            case "Butyrate":
                Butyrate = new Butyrate(value);
                break;
            case "CHz":
                CHz = new Carbohydrazide(value);
                break;
            case "CBOD":
                CBOD = new CarbonaceousBOD(value);
                break;
            case "COD":
                COD = new ChemicalOxygenDemand(value);
                break;
            case "Chlorate":
                Chlorate = new Chlorate(value);
                break;
            case "ClO2":
                ClO2 = new ChlorineDioxide(value);
                break;
            case "Chlorite":
                Chlorite = new Chlorite(value);
                break;
            case "DABDMAC":
                DABDMAC = new Dialkylbenzyldimethylammonium(value);
                break;
            case "DTPMPA":
                DTPMPA = new Diethylenetriaminepenta(value);
                break;
            case "DEHA":
                DEHA = new Diethylhydroxylamine(value);
                break;
            case "DMA":
                DMA = new Dimethylamine(value);
                break;
            case "DBNPA":
                DBNPA = new DBNPA(value);
                break;
            case "DDDMAC":
                DDDMAC = new DDDMAC(value);
                break;
            case "DODMAC":
                DODMAC = new DODMAC(value);
                break;
            case "EDTA":
                EDTA = new EDTA(value);
                break;
            case "EDA":
                EDA = new Ethoduomeen(value);
                break;
            case "Erya":
                Erya = new ErythorbicAcid(value);
                break;
            case "FOG":
                FOG = new FatsOilsGrease(value);
                break;
            case "T3":
                T3 = new Fluorescein(value);
                break;
            case "Formate":
                Formate = new Formate(value);
                break;
            case "OBr":
                OBr = new FreeBromine(value);
                break;
            case "Glutaraldehyde":
                Glutaraldehyde = new Glutaraldehyde(value);
                break;
            case "Glycolate":
                Glycolate = new Glycolate(value);
                break;
            case "HAcAm90":
                HAcAm90 = new HAcAm90(value);
                break;
            case "HAcSS90":
                HAcSS90 = new HAcSS90(value);
                break;
            case "HeavyMetalBoiler":
                HeavyMetalBoiler = new HeavyMetalBoiler(value);
                break;
            case "HEDP":
                HEDP = new HEDP(value);
                break;
            case "HexametaPO4":
                HexametaPO4 = new HexametaPO4(value);
                break;
            case "HMDTMP":
                HMDTMP = new HMDTMP(value);
                break;
            case "HPA":
                HPA = new HPA(value);
                break;
            case "HPMA":
                HPMA = new HPMA(value);
                break;
            case "HSP1":
                HSP1 = new HSP1(value);
                break;
            case "HSP2":
                HSP2 = new HSP2(value);
                break;
            case "Hydrazine":
                Hydrazine = new Hydrazine(value);
                break;
            case "HQ":
                HQ = new Hydroquinone(value);
                break;
            case "Isothiazolone":
                Isothiazolone = new Isothiazolone(value);
                break;
            case "LignoDeSulph":
                LignoDeSulph = new LignoDeSulph(value);
                break;
            case "HMAc":
                HMAc = new MetyacrylicAcid(value);
                break;
            case "metaPO4":
                metaPO4 = new MetaPO4(value);
                break;
            case "MBT":
                MBT = new Mercaptobenzothiazole(value);
                break;
            case "NaAcSS99":
                NaAcSS99 = new NaAcSS99(value);
                break;
            case "NDSA":
                NDSA = new NDSA(value);
                break;
            case "ODA":
                ODA = new Octadecylamine(value);
                break;
            case "Octylisothiazolone":
                Octylisothiazolone = new Octylisothiazolone(value);
                break;
            case "Oxalate":
                Oxalate = new Oxalate(value);
                break;
            case "Pac3Impurities":
                Pac3Impurities = new Pac3Impurities(value);
                break;
            case "PAPEMP":
                PAPEMP = new PAPEMP(value);
                break;
            case "PBTC":
                PBTC = new PBTC(value);
                break;
            case "POAA":
                POAA = new PeroxyaceticAcid(value);
                break;
            case "PolyacrylicAcid":
                PolyacrylicAcid = new PolyacrylicAcid(value);
                break;
            case "PAAQuad":
                PAAQuad = new PolyacrylicAcidQuad(value);
                break;
            case "PolymaleicAcid":
                PolymaleicAcid = new PolymaleicAcid(value);
                break;
            case "Polyquat":
                Polyquat = new PolyDADMAC(value);
                break;
            case "Propionate":
                Propionate = new Propionate(value);
                break;
            case "PSO":
                PSO = new PSO(value);
                break;
            case "PTSA":
                PTSA = new PTSA(value);
                break;
            case "Rb":
                Rb = new Rubidium(value);
                break;
            case "SiO2Inhibitor_1":
                SiO2Inhibitor_1 = new SiO2Inhibitor_1(value);
                break;
            case "SiO2Inhibitor_2":
                SiO2Inhibitor_2 = new SiO2Inhibitor_2(value);
                break;
            case "Span60":
                Span60 = new Span60(value);
                break;
            case "Sulfamate":
                Sulfamate = new Sulfamate(value);
                break;
            case "SBOD":
                SBOD = new SuspendedBOD(value);
                break;
            case "tagHSP1":
                tagHSP1 = new TagHSP1(value);
                break;
            case "tagHSP2":
                tagHSP2 = new TagHSP2(value);
                break;
            case "tagHCP":
                tagHCP = new TagHCP(value);
                break;
            case "Tannin":
                Tannin = new Tannin(value);
                break;
            case "TBR_960":
                TBR_960 = new TBR_960(value);
                break;
            case "TBR_991":
                TBR_991 = new TBR_991(value);
                break;
            case "TEAP":
                TEAP = new TEAP(value);
                break;
            case "TT":
                TT = new Tolyltriazole(value);
                break;
            case "TOC":
                TOC = new TotalOrganicCarbon(value);
                break;
            case "TSS":
                TSS = new TotalSuspendedSolids(value);
                break;
            case "ChloroTT":
                ChloroTT = new Chlorotolyltriazole(value);
                break;
            case "SolBOD5":
                SolBOD5 = new SolubleBiologicalOxygenDemand5Day(value);
                break;
            case "SolCOD":
                SolCOD = new SolubleChemicalOxygenDemand(value);
                break;
            case "SusBOD5":
                SusBOD5 = new SuspendedBiologicalOxygenDemand5Day(value);
                break;
            case "TriazineMSCorrInh":
                TriazineMSCorrInh = new TriazineMSCorrInh(value);
                break;
            case "Tween20":
                Tween20 = new Tween20(value);
                break;
            case "Tween60":
                Tween60 = new Tween60(value);
                break;
            case "uOrgPO4":
                uOrgPO4 = new UnspecifiedOrganicPhosphate(value);
                break;
            case "WhiteRustInh":
                WhiteRustInh = new WhiteRustInhibitor(value);
                break;
            case "DCCA":
                DCCA = new DCCA(value);
                break;
            case "Bronopol":
                Bronopol = new Bronopol(value);
                break;
            default:
               if (shortName.StartsWith("Tracer"))
               {
                  var key = Tracer.GetUnitOpId(shortName);
                  if (Tracers.ContainsKey(key))
                     Tracers[key] = new Tracer(value);
                  else
                     Tracers.Add(key,new Tracer(value));
                  break;
               }
               throw new ArgumentOutOfRangeException("shortName");
        }
    }

        public NonconventionalSpecies DeepClone()
        {
            var sd = new NonconventionalSpecies();
            sd.AA = AA;
            sd.AA_AMPS = AA_AMPS;
            sd.AA_Amps_Mining = AA_Amps_Mining;
            sd.AA_PHO = AA_PHO;
            sd.AA_Telomer = AA_Telomer;
            sd.AAEA = AAEA;
            sd.AMP = AMP;
            sd.ATMP = ATMP;
            sd.BBT = BBT;
            sd.BCDMH = BCDMH;
            sd.Bicine = Bicine;
            sd.Biodispersant = Biodispersant;
            sd.BOD5 = BOD5;
            sd.Bioreporter = Bioreporter;
            sd.BMDZ = BMDZ;
            sd.BZT = BZT;
            sd.BoilerImpurities = BoilerImpurities;
            sd.Butyrate = Butyrate;
            sd.CHz = CHz;
            sd.CBOD = CBOD;
            sd.COD = COD;
            sd.Chlorate = Chlorate;
            sd.ClO2 = ClO2;
            sd.Chlorite = Chlorite;
            sd.DABDMAC = DABDMAC;
            sd.DTPMPA = DTPMPA;
            sd.DEHA = DEHA;
            sd.DMA = DMA;
            sd.DBNPA = DBNPA;
            sd.DDDMAC = DDDMAC;
            sd.DODMAC = DODMAC;
            sd.EDTA = EDTA;
            sd.EDA = EDA;
            sd.Erya = Erya;
            sd.FOG = FOG;
            sd.T3 = T3;
            sd.Formate = Formate;
            sd.OBr = OBr;
            sd.Glutaraldehyde = Glutaraldehyde;
            sd.Glycolate = Glycolate;
            sd.HAcAm90 = HAcAm90;
            sd.HAcSS90 = HAcSS90;
            sd.HeavyMetalBoiler = HeavyMetalBoiler;
            sd.HEDP = HEDP;
            sd.HexametaPO4 = HexametaPO4;
            sd.HMDTMP = HMDTMP;
            sd.HPA = HPA;
            sd.HPMA = HPMA;
            sd.HSP1 = HSP1;
            sd.HSP2 = HSP2;
            sd.Hydrazine = Hydrazine;
            sd.HQ = HQ;
            sd.Isothiazolone = Isothiazolone;
            sd.LignoDeSulph = LignoDeSulph;
            sd.HMAc = HMAc;
            sd.metaPO4 = metaPO4;
            sd.MBT = MBT;
            sd.NaAcSS99 = NaAcSS99;
            sd.NDSA = NDSA;
            sd.ODA = ODA;
            sd.Octylisothiazolone = Octylisothiazolone;
            sd.Oxalate = Oxalate;
            sd.Pac3Impurities = Pac3Impurities;
            sd.PAPEMP = PAPEMP;
            sd.PBTC = PBTC;
            sd.POAA = POAA;
            sd.PolyacrylicAcid = PolyacrylicAcid;
            sd.PAAQuad = PAAQuad;
            sd.PolymaleicAcid = PolymaleicAcid;
            sd.Polyquat = Polyquat;
            sd.Propionate = Propionate;
            sd.PSO = PSO;
            sd.PTSA = PTSA;
            sd.Rb = Rb;
            sd.SiO2Inhibitor_1 = SiO2Inhibitor_1;
            sd.SiO2Inhibitor_2 = SiO2Inhibitor_2;
            sd.Span60 = Span60;
            sd.Sulfamate = Sulfamate;
            sd.SBOD = SBOD;
            sd.tagHSP1 = tagHSP1;
            sd.tagHSP2 = tagHSP2;
            sd.tagHCP = tagHCP;
            sd.Tannin = Tannin;
            sd.TBR_960 = TBR_960;
            sd.TBR_991 = TBR_991;
            sd.TEAP = TEAP;
            sd.TT = TT;
            sd.TOC = TOC;
            sd.TSS = TSS;
            sd.ChloroTT = ChloroTT;
            sd.SolBOD5 = SolBOD5;
            sd.SolCOD = SolCOD;
            sd.SusBOD5 = SusBOD5;
            sd.TriazineMSCorrInh = TriazineMSCorrInh;
            sd.Tween20 = Tween20;
            sd.Tween60 = Tween60;
            sd.uOrgPO4 = uOrgPO4;
            sd.WhiteRustInh = WhiteRustInh;
            sd.DCCA = DCCA;
            sd.Bronopol = Bronopol;

            foreach(var tracer in Tracers.Keys)
               sd.Tracers.Add(tracer,Tracers[tracer]);

            return sd;
        }
    }
}
