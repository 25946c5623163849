using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using System.Reflection;
using Newtonsoft.Json;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.Streams
{
	[GeneratedCode("Bratero.Modeling.Stream", "2.0")]
	public sealed class ConventionalSpecies
	{
		readonly Guid instanceID;
		#region Methods
		public IEnumerable<ISpecies> AllSolids()
		{
			return this.AllSpecies.Where(s => s.Type == SpeciesType.Solid);
		}

		public override string ToString()
		{
			return this.ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine();
			builder.AppendLine("================");
			foreach (PropertyInfo prop in this.GetType().GetRuntimeProperties())
			{
				if (prop.PropertyType != typeof(IEnumerable<ISpecies>) && prop.GetIndexParameters().Length == 0)
				{
					object val = prop.GetValue(this, null);
					if (typeof(ISpecies).GetTypeInfo().IsAssignableFrom(prop.PropertyType.GetTypeInfo()))
					{
						ISpecies prod = (ISpecies)val;
						if ((prod.AvailableSubunits & SpeciesSubunit.Ppm) == SpeciesSubunit.Ppm)
						{
							builder.AppendLine(prod.Name + ": " + ((IFormattable)prod).ToString(":Ppm: a", provider));
						}
						else if ((prod.AvailableSubunits & SpeciesSubunit.PpmAsCaCO3) == SpeciesSubunit.PpmAsCaCO3)
						{
							builder.AppendLine(prod.Name + ": " + ((IFormattable)prod).ToString(":PpmAsCaCO3: a", provider));
						}
						else if ((prod.AvailableSubunits & SpeciesSubunit.PpmAsPO4) == SpeciesSubunit.PpmAsPO4)
						{
							builder.AppendLine(prod.Name + ": " + ((IFormattable)prod).ToString(":PpmAsPO4: a", provider));
						}
						else if ((prod.AvailableSubunits & SpeciesSubunit.PpmAsP) == SpeciesSubunit.PpmAsP)
						{
							builder.AppendLine(prod.Name + ": " + ((IFormattable)prod).ToString(":PpmAsP: a", provider));
						}
						else
						{
							builder.AppendLine(prod.Name + ": " + ((IFormattable)prod).ToString(":MassFraction: a", provider));
						}
					}
					else
					{
						builder.Append(prop.Name + ": " + val.ToString());
					}
				}
			}
			return builder.ToString();
		}

		#endregion

		#region Solids
		public Aluminum Al
		{
            get;
            set;
		}
		public Arsenate AsO4
		{
            get;
            set;
		}
		public Barium Ba
		{
            get;
            set;
		}
		public Beryllium Be
		{
            get;
            set;
		}
		public Bismuth Bi
		{
            get;
            set;
		}
		public Borate BOH4
		{
            get;
            set;
		}
		public Cadmium Cd
		{
            get;
            set;
		}
		public Calcium Ca
		{
            get;
            set;
		}
		public Cerium Ce
		{
            get;
            set;
		}
		public Chromium Cr
		{
            get;
            set;
		}
		public CobaltousCobalt Co
		{
            get;
            set;
		}
		public CuppericCopper Cu
		{
            get;
            set;
		}
		public FerricIron Fe3
		{
            get;
            set;
		}
		public FerrousIron Fe2
		{
            get;
            set;
		}
		public Lead Pb
		{
            get;
            set;
		}
		public Lithium Li
		{
            get;
            set;
		}
		public Magnesium Mg
		{
            get;
            set;
		}
		public Manganese Mn
		{
            get;
            set;
		}
		public Mercury Hg
		{
            get;
            set;
		}
		public Molybdate MoO4
		{
            get;
            set;
		}
		public Nickel Ni
		{
            get;
            set;
		}
		public Potassium K
		{
            get;
            set;
		}
		public Selenate SeO3
		{
            get;
            set;
		}
		public Silver Ag
		{
            get;
            set;
		}
		public Sodium Na
		{
            get;
            set;
		}
		public Strontium Sr
		{
            get;
            set;
		}
		public TitaniumOxide Ti
		{
            get;
            set;
		}
		public Vanadate V
		{
            get;
            set;
		}
		public Zinc Zn
		{
            get;
            set;
		}
		public Zirconium Zr
		{
            get;
            set;
		}
		public Silica SiO2
		{
            get;
            set;
		}
		public Orthophosphate PO4
		{
            get;
            set;
		}
		public Polyphosphate P3O10
		{
            get;
            set;
		}
		public Pyrophosphate P2O7
		{
            get;
            set;
		}
		public Bromide Br
		{
            get;
            set;
		}
		public Chloride Cl
		{
            get;
            set;
		}
		public Cyanide CN
		{
            get;
            set;
		}
		public Fluoride F
		{
            get;
            set;
		}
		public Hypochlorite OCl
		{
            get;
            set;
		}
		public Perchlorate ClO4
		{
            get;
            set;
		}
		public Permanganate MnO4
		{
            get;
            set;
		}
		public Nitrate NO3
		{
            get;
            set;
		}
		public Nitrite NO2
		{
            get;
            set;
		}
		public Sulfate SO4
		{
            get;
            set;
		}
		public Sulfide S
		{
            get;
            set;
		}
		public Selenium Se
		{
            get;
            set;
		}
		public Sulfite SO3
		{
            get;
            set;
		}
		public Thiocyanate SCN
		{
            get;
            set;
		}
		public Thiosulfate S2O3_2
		{
            get;
            set;
		}
		public Hydrogen H
		{
            get;
            set;
		}
		public HydrogenSulfide H2S
		{
            get;
            set;
		}
		public Methane CH4
		{
            get;
            set;
		}
		public Oxygen O
		{
            get;
            set;
		}
		public TotalCarbonate TotalCO3
		{
            get;
            set;
		}
		public Gluconate Gluconate
		{
            get;
            set;
		}
		public CHA CHA
		{
            get;
            set;
		}
		public DEA DEA
		{
            get;
            set;
		}
		public DEAE DEAE
		{
            get;
            set;
		}
		public MEA MEA
		{
            get;
            set;
		}
		public MOPA MOPA
		{
            get;
            set;
		}
		public MORPH MORPH
		{
            get;
            set;
		}
		public DMAE DMAE
		{
            get;
            set;
		}
		public Ammonia NH3
		{
            get;
            set;
		}
        #endregion

        [JsonIgnore]
		public IEnumerable<ISpecies> AllSpecies
		{
			get
			{
                yield return Al;
                yield return AsO4;
                yield return Ba;
                yield return Be;
                yield return Bi;
                yield return BOH4;
                yield return Cd;
                yield return Ca;
                yield return Ce;
                yield return Cr;
                yield return Co;
                yield return Cu;
                yield return Fe3;
                yield return Fe2;
                yield return Pb;
                yield return Li;
                yield return Mg;
                yield return Mn;
                yield return Hg;
                yield return MoO4;
                yield return Ni;
                yield return K;
                yield return SeO3;
                yield return Ag;
                yield return Na;
                yield return Sr;
                yield return Ti;
                yield return V;
                yield return Zn;
                yield return Zr;
                yield return SiO2;
                yield return PO4;
                yield return P3O10;
                yield return P2O7;
                yield return Br;
                yield return Cl;
                yield return CN;
                yield return F;
                yield return OCl;
                yield return ClO4;
                yield return MnO4;
                yield return NO3;
                yield return NO2;
                yield return SO4;
                yield return S;
                yield return Se;
                yield return SO3;
                yield return SCN;
                yield return S2O3_2;
                yield return H;
                yield return H2S;
                yield return CH4;
                yield return O;
                yield return TotalCO3;
                yield return Gluconate;
                yield return CHA;
                yield return DEA;
                yield return DEAE;
                yield return MEA;
                yield return MOPA;
                yield return MORPH;
                yield return DMAE;
                yield return NH3;
            }
		}

		internal ISpecies this[string shortName]
		{
			get
			{
                switch (shortName)
                {
                    case "Al":
                        return Al;
                    case "AsO4":
                        return AsO4;
                    case "Ba":
                        return Ba;
                    case "Be":
                        return Be;
                    case "Bi":
                        return Bi;
                    case "BOH4":
                        return BOH4;
                    case "Cd":
                        return Cd;
                    case "Ca":
                        return Ca;
                    case "Ce":
                        return Ce;
                    case "Cr":
                        return Cr;
                    case "Co":
                        return Co;
                    case "Cu":
                        return Cu;
                    case "Fe3":
                        return Fe3;
                    case "Fe2":
                        return Fe2;
                    case "Pb":
                        return Pb;
                    case "Li":
                        return Li;
                    case "Mg":
                        return Mg;
                    case "Mn":
                        return Mn;
                    case "Hg":
                        return Hg;
                    case "MoO4":
                        return MoO4;
                    case "Ni":
                        return Ni;
                    case "K":
                        return K;
                    case "SeO3":
                        return SeO3;
                    case "Ag":
                        return Ag;
                    case "Na":
                        return Na;
                    case "Sr":
                        return Sr;
                    case "Ti":
                        return Ti;
                    case "V":
                        return V;
                    case "Zn":
                        return Zn;
                    case "Zr":
                        return Zr;
                    case "SiO2":
                        return SiO2;
                    case "PO4":
                        return PO4;
                    case "P3O10":
                        return P3O10;
                    case "P2O7":
                        return P2O7;
                    case "Br":
                        return Br;
                    case "Cl":
                        return Cl;
                    case "CN":
                        return CN;
                    case "F":
                        return F;
                    case "OCl":
                        return OCl;
                    case "ClO4":
                        return ClO4;
                    case "MnO4":
                        return MnO4;
                    case "NO3":
                        return NO3;
                    case "NO2":
                        return NO2;
                    case "SO4":
                        return SO4;
                    case "S":
                        return S;
                    case "Se":
                        return Se;
                    case "SO3":
                        return SO3;
                    case "SCN":
                        return SCN;
                    case "S2O3_2":
                        return S2O3_2;
                    case "H":
                        return H;
                    case "H2S":
                        return H2S;
                    case "CH4":
                        return CH4;
                    case "O":
                        return O;
                    case "TotalCO3":
                        return TotalCO3;
                    case "Gluconate":
                        return Gluconate;
                    case "CHA":
                        return CHA;
                    case "DEA":
                        return DEA;
                    case "DEAE":
                        return DEAE;
                    case "MEA":
                        return MEA;
                    case "MOPA":
                        return MOPA;
                    case "MORPH":
                        return MORPH;
                    case "DMAE":
                        return DMAE;
                    case "NH3":
                        return NH3;
                    default:
                        return null;
                }
			}
			set
			{
                this.SetValueByName(shortName, value[SpeciesSubunit.MassFraction]);
			}
		}

        public bool IsSpeciated { get; internal set; }

        /// <summary>Amounts of precipitated solids, by their speciation (MinEql) solid id.</summary>
        public Dictionary<int, double> PrecipitatedSpecies { get; set; }

		public ConventionalSpecies()
		{
			this.instanceID = Guid.NewGuid();
			this.IsSpeciated = false;
			this.PrecipitatedSpecies = new Dictionary<int, double>();
		}

        public override int GetHashCode()
        {
			int result = unchecked((Int32)2166136261);
			unchecked
			{
				result = result * (Int32)16777619 ^ this.Al.GetHashCode();
				result = result * (Int32)16777619 ^ this.AsO4.GetHashCode();
				result = result * (Int32)16777619 ^ this.Ba.GetHashCode();
				result = result * (Int32)16777619 ^ this.Be.GetHashCode();
				result = result * (Int32)16777619 ^ this.Bi.GetHashCode();
				result = result * (Int32)16777619 ^ this.BOH4.GetHashCode();
				result = result * (Int32)16777619 ^ this.Cd.GetHashCode();
				result = result * (Int32)16777619 ^ this.Ca.GetHashCode();
				result = result * (Int32)16777619 ^ this.Ce.GetHashCode();
				result = result * (Int32)16777619 ^ this.Cr.GetHashCode();
				result = result * (Int32)16777619 ^ this.Co.GetHashCode();
				result = result * (Int32)16777619 ^ this.Cu.GetHashCode();
				result = result * (Int32)16777619 ^ this.Fe3.GetHashCode();
				result = result * (Int32)16777619 ^ this.Fe2.GetHashCode();
				result = result * (Int32)16777619 ^ this.Pb.GetHashCode();
				result = result * (Int32)16777619 ^ this.Li.GetHashCode();
				result = result * (Int32)16777619 ^ this.Mg.GetHashCode();
				result = result * (Int32)16777619 ^ this.Mn.GetHashCode();
				result = result * (Int32)16777619 ^ this.Hg.GetHashCode();
				result = result * (Int32)16777619 ^ this.MoO4.GetHashCode();
				result = result * (Int32)16777619 ^ this.Ni.GetHashCode();
				result = result * (Int32)16777619 ^ this.K.GetHashCode();
				result = result * (Int32)16777619 ^ this.SeO3.GetHashCode();
				result = result * (Int32)16777619 ^ this.Ag.GetHashCode();
				result = result * (Int32)16777619 ^ this.Na.GetHashCode();
				result = result * (Int32)16777619 ^ this.Sr.GetHashCode();
				result = result * (Int32)16777619 ^ this.Ti.GetHashCode();
				result = result * (Int32)16777619 ^ this.V.GetHashCode();
				result = result * (Int32)16777619 ^ this.Zn.GetHashCode();
				result = result * (Int32)16777619 ^ this.Zr.GetHashCode();
				result = result * (Int32)16777619 ^ this.SiO2.GetHashCode();
				result = result * (Int32)16777619 ^ this.PO4.GetHashCode();
				result = result * (Int32)16777619 ^ this.P3O10.GetHashCode();
				result = result * (Int32)16777619 ^ this.P2O7.GetHashCode();
				result = result * (Int32)16777619 ^ this.Br.GetHashCode();
				result = result * (Int32)16777619 ^ this.Cl.GetHashCode();
				result = result * (Int32)16777619 ^ this.CN.GetHashCode();
				result = result * (Int32)16777619 ^ this.F.GetHashCode();
				result = result * (Int32)16777619 ^ this.OCl.GetHashCode();
				result = result * (Int32)16777619 ^ this.ClO4.GetHashCode();
				result = result * (Int32)16777619 ^ this.MnO4.GetHashCode();
				result = result * (Int32)16777619 ^ this.NO3.GetHashCode();
				result = result * (Int32)16777619 ^ this.NO2.GetHashCode();
				result = result * (Int32)16777619 ^ this.SO4.GetHashCode();
				result = result * (Int32)16777619 ^ this.S.GetHashCode();
				result = result * (Int32)16777619 ^ this.Se.GetHashCode();
				result = result * (Int32)16777619 ^ this.SO3.GetHashCode();
				result = result * (Int32)16777619 ^ this.SCN.GetHashCode();
				result = result * (Int32)16777619 ^ this.S2O3_2.GetHashCode();
				result = result * (Int32)16777619 ^ this.H.GetHashCode();
				result = result * (Int32)16777619 ^ this.H2S.GetHashCode();
				result = result * (Int32)16777619 ^ this.CH4.GetHashCode();
				result = result * (Int32)16777619 ^ this.O.GetHashCode();
				result = result * (Int32)16777619 ^ this.TotalCO3.GetHashCode();
				result = result * (Int32)16777619 ^ this.Gluconate.GetHashCode();
				result = result * (Int32)16777619 ^ this.CHA.GetHashCode();
				result = result * (Int32)16777619 ^ this.DEA.GetHashCode();
				result = result * (Int32)16777619 ^ this.DEAE.GetHashCode();
				result = result * (Int32)16777619 ^ this.MEA.GetHashCode();
				result = result * (Int32)16777619 ^ this.MOPA.GetHashCode();
				result = result * (Int32)16777619 ^ this.MORPH.GetHashCode();
				result = result * (Int32)16777619 ^ this.DMAE.GetHashCode();
				result = result * (Int32)16777619 ^ this.NH3.GetHashCode();
			}
			return result;
		}

		public override bool Equals(object obj)
		{
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            ConventionalSpecies toCompare = obj as ConventionalSpecies;
            if (toCompare == null)
            {
                return false;
            }
            if (this.Al.Equals(toCompare.Al)
             && this.AsO4.Equals(toCompare.AsO4)
             && this.Ba.Equals(toCompare.Ba)
             && this.Be.Equals(toCompare.Be)
             && this.Bi.Equals(toCompare.Bi)
             && this.BOH4.Equals(toCompare.BOH4)
             && this.Cd.Equals(toCompare.Cd)
             && this.Ca.Equals(toCompare.Ca)
             && this.Ce.Equals(toCompare.Ce)
             && this.Cr.Equals(toCompare.Cr)
             && this.Co.Equals(toCompare.Co)
             && this.Cu.Equals(toCompare.Cu)
             && this.Fe3.Equals(toCompare.Fe3)
             && this.Fe2.Equals(toCompare.Fe2)
             && this.Pb.Equals(toCompare.Pb)
             && this.Li.Equals(toCompare.Li)
             && this.Mg.Equals(toCompare.Mg)
             && this.Mn.Equals(toCompare.Mn)
             && this.Hg.Equals(toCompare.Hg)
             && this.MoO4.Equals(toCompare.MoO4)
             && this.Ni.Equals(toCompare.Ni)
             && this.K.Equals(toCompare.K)
             && this.SeO3.Equals(toCompare.SeO3)
             && this.Ag.Equals(toCompare.Ag)
             && this.Na.Equals(toCompare.Na)
             && this.Sr.Equals(toCompare.Sr)
             && this.Ti.Equals(toCompare.Ti)
             && this.V.Equals(toCompare.V)
             && this.Zn.Equals(toCompare.Zn)
             && this.Zr.Equals(toCompare.Zr)
             && this.SiO2.Equals(toCompare.SiO2)
             && this.PO4.Equals(toCompare.PO4)
             && this.P3O10.Equals(toCompare.P3O10)
             && this.P2O7.Equals(toCompare.P2O7)
             && this.Br.Equals(toCompare.Br)
             && this.Cl.Equals(toCompare.Cl)
             && this.CN.Equals(toCompare.CN)
             && this.F.Equals(toCompare.F)
             && this.OCl.Equals(toCompare.OCl)
             && this.ClO4.Equals(toCompare.ClO4)
             && this.MnO4.Equals(toCompare.MnO4)
             && this.NO3.Equals(toCompare.NO3)
             && this.NO2.Equals(toCompare.NO2)
             && this.SO4.Equals(toCompare.SO4)
             && this.S.Equals(toCompare.S)
             && this.Se.Equals(toCompare.Se)
             && this.SO3.Equals(toCompare.SO3)
             && this.SCN.Equals(toCompare.SCN)
             && this.S2O3_2.Equals(toCompare.S2O3_2)
             && this.H.Equals(toCompare.H)
             && this.H2S.Equals(toCompare.H2S)
             && this.CH4.Equals(toCompare.CH4)
             && this.O.Equals(toCompare.O)
             && this.TotalCO3.Equals(toCompare.TotalCO3)
             && this.Gluconate.Equals(toCompare.Gluconate)
             && this.CHA.Equals(toCompare.CHA)
             && this.DEA.Equals(toCompare.DEA)
             && this.DEAE.Equals(toCompare.DEAE)
             && this.MEA.Equals(toCompare.MEA)
             && this.MOPA.Equals(toCompare.MOPA)
             && this.MORPH.Equals(toCompare.MORPH)
             && this.DMAE.Equals(toCompare.DMAE)
             && this.NH3.Equals(toCompare.NH3)
            )
            {
                return true;
            }
            return false;
        }

		public static ConventionalSpecies operator+(ConventionalSpecies l, ConventionalSpecies r)
		{
			return new ConventionalSpecies
			{
                Al = l.Al + r.Al,
                AsO4 = l.AsO4 + r.AsO4,
                Ba = l.Ba + r.Ba,
                Be = l.Be + r.Be,
                Bi = l.Bi + r.Bi,
                BOH4 = l.BOH4 + r.BOH4,
                Cd = l.Cd + r.Cd,
                Ca = l.Ca + r.Ca,
                Ce = l.Ce + r.Ce,
                Cr = l.Cr + r.Cr,
                Co = l.Co + r.Co,
                Cu = l.Cu + r.Cu,
                Fe3 = l.Fe3 + r.Fe3,
                Fe2 = l.Fe2 + r.Fe2,
                Pb = l.Pb + r.Pb,
                Li = l.Li + r.Li,
                Mg = l.Mg + r.Mg,
                Mn = l.Mn + r.Mn,
                Hg = l.Hg + r.Hg,
                MoO4 = l.MoO4 + r.MoO4,
                Ni = l.Ni + r.Ni,
                K = l.K + r.K,
                SeO3 = l.SeO3 + r.SeO3,
                Ag = l.Ag + r.Ag,
                Na = l.Na + r.Na,
                Sr = l.Sr + r.Sr,
                Ti = l.Ti + r.Ti,
                V = l.V + r.V,
                Zn = l.Zn + r.Zn,
                Zr = l.Zr + r.Zr,
                SiO2 = l.SiO2 + r.SiO2,
                PO4 = l.PO4 + r.PO4,
                P3O10 = l.P3O10 + r.P3O10,
                P2O7 = l.P2O7 + r.P2O7,
                Br = l.Br + r.Br,
                Cl = l.Cl + r.Cl,
                CN = l.CN + r.CN,
                F = l.F + r.F,
                OCl = l.OCl + r.OCl,
                ClO4 = l.ClO4 + r.ClO4,
                MnO4 = l.MnO4 + r.MnO4,
                NO3 = l.NO3 + r.NO3,
                NO2 = l.NO2 + r.NO2,
                SO4 = l.SO4 + r.SO4,
                S = l.S + r.S,
                Se = l.Se + r.Se,
                SO3 = l.SO3 + r.SO3,
                SCN = l.SCN + r.SCN,
                S2O3_2 = l.S2O3_2 + r.S2O3_2,
                H = l.H + r.H,
                H2S = l.H2S + r.H2S,
                CH4 = l.CH4 + r.CH4,
                O = l.O + r.O,
                TotalCO3 = l.TotalCO3 + r.TotalCO3,
                Gluconate = l.Gluconate + r.Gluconate,
                CHA = l.CHA + r.CHA,
                DEA = l.DEA + r.DEA,
                DEAE = l.DEAE + r.DEAE,
                MEA = l.MEA + r.MEA,
                MOPA = l.MOPA + r.MOPA,
                MORPH = l.MORPH + r.MORPH,
                DMAE = l.DMAE + r.DMAE,
                NH3 = l.NH3 + r.NH3,
            };
		}
		public static ConventionalSpecies operator-(ConventionalSpecies l, ConventionalSpecies r)
		{
			return new ConventionalSpecies
			{
                Al = l.Al - r.Al,
                AsO4 = l.AsO4 - r.AsO4,
                Ba = l.Ba - r.Ba,
                Be = l.Be - r.Be,
                Bi = l.Bi - r.Bi,
                BOH4 = l.BOH4 - r.BOH4,
                Cd = l.Cd - r.Cd,
                Ca = l.Ca - r.Ca,
                Ce = l.Ce - r.Ce,
                Cr = l.Cr - r.Cr,
                Co = l.Co - r.Co,
                Cu = l.Cu - r.Cu,
                Fe3 = l.Fe3 - r.Fe3,
                Fe2 = l.Fe2 - r.Fe2,
                Pb = l.Pb - r.Pb,
                Li = l.Li - r.Li,
                Mg = l.Mg - r.Mg,
                Mn = l.Mn - r.Mn,
                Hg = l.Hg - r.Hg,
                MoO4 = l.MoO4 - r.MoO4,
                Ni = l.Ni - r.Ni,
                K = l.K - r.K,
                SeO3 = l.SeO3 - r.SeO3,
                Ag = l.Ag - r.Ag,
                Na = l.Na - r.Na,
                Sr = l.Sr - r.Sr,
                Ti = l.Ti - r.Ti,
                V = l.V - r.V,
                Zn = l.Zn - r.Zn,
                Zr = l.Zr - r.Zr,
                SiO2 = l.SiO2 - r.SiO2,
                PO4 = l.PO4 - r.PO4,
                P3O10 = l.P3O10 - r.P3O10,
                P2O7 = l.P2O7 - r.P2O7,
                Br = l.Br - r.Br,
                Cl = l.Cl - r.Cl,
                CN = l.CN - r.CN,
                F = l.F - r.F,
                OCl = l.OCl - r.OCl,
                ClO4 = l.ClO4 - r.ClO4,
                MnO4 = l.MnO4 - r.MnO4,
                NO3 = l.NO3 - r.NO3,
                NO2 = l.NO2 - r.NO2,
                SO4 = l.SO4 - r.SO4,
                S = l.S - r.S,
                Se = l.Se - r.Se,
                SO3 = l.SO3 - r.SO3,
                SCN = l.SCN - r.SCN,
                S2O3_2 = l.S2O3_2 - r.S2O3_2,
                H = l.H - r.H,
                H2S = l.H2S - r.H2S,
                CH4 = l.CH4 - r.CH4,
                O = l.O - r.O,
                TotalCO3 = l.TotalCO3 - r.TotalCO3,
                Gluconate = l.Gluconate - r.Gluconate,
                CHA = l.CHA - r.CHA,
                DEA = l.DEA - r.DEA,
                DEAE = l.DEAE - r.DEAE,
                MEA = l.MEA - r.MEA,
                MOPA = l.MOPA - r.MOPA,
                MORPH = l.MORPH - r.MORPH,
                DMAE = l.DMAE - r.DMAE,
                NH3 = l.NH3 - r.NH3,
			};
		}
		public static ConventionalSpecies operator*(ConventionalSpecies l, double r)
		{
			return new ConventionalSpecies
			{
                Al = l.Al * r,
                AsO4 = l.AsO4 * r,
                Ba = l.Ba * r,
                Be = l.Be * r,
                Bi = l.Bi * r,
                BOH4 = l.BOH4 * r,
                Cd = l.Cd * r,
                Ca = l.Ca * r,
                Ce = l.Ce * r,
                Cr = l.Cr * r,
                Co = l.Co * r,
                Cu = l.Cu * r,
                Fe3 = l.Fe3 * r,
                Fe2 = l.Fe2 * r,
                Pb = l.Pb * r,
                Li = l.Li * r,
                Mg = l.Mg * r,
                Mn = l.Mn * r,
                Hg = l.Hg * r,
                MoO4 = l.MoO4 * r,
                Ni = l.Ni * r,
                K = l.K * r,
                SeO3 = l.SeO3 * r,
                Ag = l.Ag * r,
                Na = l.Na * r,
                Sr = l.Sr * r,
                Ti = l.Ti * r,
                V = l.V * r,
                Zn = l.Zn * r,
                Zr = l.Zr * r,
                SiO2 = l.SiO2 * r,
                PO4 = l.PO4 * r,
                P3O10 = l.P3O10 * r,
                P2O7 = l.P2O7 * r,
                Br = l.Br * r,
                Cl = l.Cl * r,
                CN = l.CN * r,
                F = l.F * r,
                OCl = l.OCl * r,
                ClO4 = l.ClO4 * r,
                MnO4 = l.MnO4 * r,
                NO3 = l.NO3 * r,
                NO2 = l.NO2 * r,
                SO4 = l.SO4 * r,
                S = l.S * r,
                Se = l.Se * r,
                SO3 = l.SO3 * r,
                SCN = l.SCN * r,
                S2O3_2 = l.S2O3_2 * r,
                H = l.H * r,
                H2S = l.H2S * r,
                CH4 = l.CH4 * r,
                O = l.O * r,
                TotalCO3 = l.TotalCO3 * r,
                Gluconate = l.Gluconate * r,
                CHA = l.CHA * r,
                DEA = l.DEA * r,
                DEAE = l.DEAE * r,
                MEA = l.MEA * r,
                MOPA = l.MOPA * r,
                MORPH = l.MORPH * r,
                DMAE = l.DMAE * r,
                NH3 = l.NH3 * r,
			};
		}
		public static ConventionalSpecies operator*(double l, ConventionalSpecies r)
		{
			return new ConventionalSpecies
			{
                Al = r.Al * l,
                AsO4 = r.AsO4 * l,
                Ba = r.Ba * l,
                Be = r.Be * l,
                Bi = r.Bi * l,
                BOH4 = r.BOH4 * l,
                Cd = r.Cd * l,
                Ca = r.Ca * l,
                Ce = r.Ce * l,
                Cr = r.Cr * l,
                Co = r.Co * l,
                Cu = r.Cu * l,
                Fe3 = r.Fe3 * l,
                Fe2 = r.Fe2 * l,
                Pb = r.Pb * l,
                Li = r.Li * l,
                Mg = r.Mg * l,
                Mn = r.Mn * l,
                Hg = r.Hg * l,
                MoO4 = r.MoO4 * l,
                Ni = r.Ni * l,
                K = r.K * l,
                SeO3 = r.SeO3 * l,
                Ag = r.Ag * l,
                Na = r.Na * l,
                Sr = r.Sr * l,
                Ti = r.Ti * l,
                V = r.V * l,
                Zn = r.Zn * l,
                Zr = r.Zr * l,
                SiO2 = r.SiO2 * l,
                PO4 = r.PO4 * l,
                P3O10 = r.P3O10 * l,
                P2O7 = r.P2O7 * l,
                Br = r.Br * l,
                Cl = r.Cl * l,
                CN = r.CN * l,
                F = r.F * l,
                OCl = r.OCl * l,
                ClO4 = r.ClO4 * l,
                MnO4 = r.MnO4 * l,
                NO3 = r.NO3 * l,
                NO2 = r.NO2 * l,
                SO4 = r.SO4 * l,
                S = r.S * l,
                Se = r.Se * l,
                SO3 = r.SO3 * l,
                SCN = r.SCN * l,
                S2O3_2 = r.S2O3_2 * l,
                H = r.H * l,
                H2S = r.H2S * l,
                CH4 = r.CH4 * l,
                O = r.O * l,
                TotalCO3 = r.TotalCO3 * l,
                Gluconate = r.Gluconate * l,
                CHA = r.CHA * l,
                DEA = r.DEA * l,
                DEAE = r.DEAE * l,
                MEA = r.MEA * l,
                MOPA = r.MOPA * l,
                MORPH = r.MORPH * l,
                DMAE = r.DMAE * l,
                NH3 = r.NH3 * l,
			};
		}

		public static ConventionalSpecies operator*(ConventionalSpecies l, Dictionary<string, double> r)
		{
			return new ConventionalSpecies
			{
                Al = l.Al * (r.ContainsKey("Al") ? r["Al"] : 1),
                AsO4 = l.AsO4 * (r.ContainsKey("AsO4") ? r["AsO4"] : 1),
                Ba = l.Ba * (r.ContainsKey("Ba") ? r["Ba"] : 1),
                Be = l.Be * (r.ContainsKey("Be") ? r["Be"] : 1),
                Bi = l.Bi * (r.ContainsKey("Bi") ? r["Bi"] : 1),
                BOH4 = l.BOH4 * (r.ContainsKey("BOH4") ? r["BOH4"] : 1),
                Cd = l.Cd * (r.ContainsKey("Cd") ? r["Cd"] : 1),
                Ca = l.Ca * (r.ContainsKey("Ca") ? r["Ca"] : 1),
                Ce = l.Ce * (r.ContainsKey("Ce") ? r["Ce"] : 1),
                Cr = l.Cr * (r.ContainsKey("Cr") ? r["Cr"] : 1),
                Co = l.Co * (r.ContainsKey("Co") ? r["Co"] : 1),
                Cu = l.Cu * (r.ContainsKey("Cu") ? r["Cu"] : 1),
                Fe3 = l.Fe3 * (r.ContainsKey("Fe3") ? r["Fe3"] : 1),
                Fe2 = l.Fe2 * (r.ContainsKey("Fe2") ? r["Fe2"] : 1),
                Pb = l.Pb * (r.ContainsKey("Pb") ? r["Pb"] : 1),
                Li = l.Li * (r.ContainsKey("Li") ? r["Li"] : 1),
                Mg = l.Mg * (r.ContainsKey("Mg") ? r["Mg"] : 1),
                Mn = l.Mn * (r.ContainsKey("Mn") ? r["Mn"] : 1),
                Hg = l.Hg * (r.ContainsKey("Hg") ? r["Hg"] : 1),
                MoO4 = l.MoO4 * (r.ContainsKey("MoO4") ? r["MoO4"] : 1),
                Ni = l.Ni * (r.ContainsKey("Ni") ? r["Ni"] : 1),
                K = l.K * (r.ContainsKey("K") ? r["K"] : 1),
                SeO3 = l.SeO3 * (r.ContainsKey("SeO3") ? r["SeO3"] : 1),
                Ag = l.Ag * (r.ContainsKey("Ag") ? r["Ag"] : 1),
                Na = l.Na * (r.ContainsKey("Na") ? r["Na"] : 1),
                Sr = l.Sr * (r.ContainsKey("Sr") ? r["Sr"] : 1),
                Ti = l.Ti * (r.ContainsKey("Ti") ? r["Ti"] : 1),
                V = l.V * (r.ContainsKey("V") ? r["V"] : 1),
                Zn = l.Zn * (r.ContainsKey("Zn") ? r["Zn"] : 1),
                Zr = l.Zr * (r.ContainsKey("Zr") ? r["Zr"] : 1),
                SiO2 = l.SiO2 * (r.ContainsKey("SiO2") ? r["SiO2"] : 1),
                PO4 = l.PO4 * (r.ContainsKey("PO4") ? r["PO4"] : 1),
                P3O10 = l.P3O10 * (r.ContainsKey("P3O10") ? r["P3O10"] : 1),
                P2O7 = l.P2O7 * (r.ContainsKey("P2O7") ? r["P2O7"] : 1),
                Br = l.Br * (r.ContainsKey("Br") ? r["Br"] : 1),
                Cl = l.Cl * (r.ContainsKey("Cl") ? r["Cl"] : 1),
                CN = l.CN * (r.ContainsKey("CN") ? r["CN"] : 1),
                F = l.F * (r.ContainsKey("F") ? r["F"] : 1),
                OCl = l.OCl * (r.ContainsKey("OCl") ? r["OCl"] : 1),
                ClO4 = l.ClO4 * (r.ContainsKey("ClO4") ? r["ClO4"] : 1),
                MnO4 = l.MnO4 * (r.ContainsKey("MnO4") ? r["MnO4"] : 1),
                NO3 = l.NO3 * (r.ContainsKey("NO3") ? r["NO3"] : 1),
                NO2 = l.NO2 * (r.ContainsKey("NO2") ? r["NO2"] : 1),
                SO4 = l.SO4 * (r.ContainsKey("SO4") ? r["SO4"] : 1),
                S = l.S * (r.ContainsKey("S") ? r["S"] : 1),
                Se = l.Se * (r.ContainsKey("Se") ? r["Se"] : 1),
                SO3 = l.SO3 * (r.ContainsKey("SO3") ? r["SO3"] : 1),
                SCN = l.SCN * (r.ContainsKey("SCN") ? r["SCN"] : 1),
                S2O3_2 = l.S2O3_2 * (r.ContainsKey("S2O3_2") ? r["S2O3_2"] : 1),
                H = l.H * (r.ContainsKey("H") ? r["H"] : 1),
                H2S = l.H2S * (r.ContainsKey("H2S") ? r["H2S"] : 1),
                CH4 = l.CH4 * (r.ContainsKey("CH4") ? r["CH4"] : 1),
                O = l.O * (r.ContainsKey("O") ? r["O"] : 1),
                TotalCO3 = l.TotalCO3 * (r.ContainsKey("TotalCO3") ? r["TotalCO3"] : 1),
                Gluconate = l.Gluconate * (r.ContainsKey("Gluconate") ? r["Gluconate"] : 1),
                CHA = l.CHA * (r.ContainsKey("CHA") ? r["CHA"] : 1),
                DEA = l.DEA * (r.ContainsKey("DEA") ? r["DEA"] : 1),
                DEAE = l.DEAE * (r.ContainsKey("DEAE") ? r["DEAE"] : 1),
                MEA = l.MEA * (r.ContainsKey("MEA") ? r["MEA"] : 1),
                MOPA = l.MOPA * (r.ContainsKey("MOPA") ? r["MOPA"] : 1),
                MORPH = l.MORPH * (r.ContainsKey("MORPH") ? r["MORPH"] : 1),
                DMAE = l.DMAE * (r.ContainsKey("DMAE") ? r["DMAE"] : 1),
                NH3 = l.NH3 * (r.ContainsKey("NH3") ? r["NH3"] : 1),
			};
		}

		public static ConventionalSpecies operator*(Dictionary<string, double> l, ConventionalSpecies r)
		{
			return new ConventionalSpecies
			{
                Al = r.Al * (l.ContainsKey("Al") ? l["Al"] : 1),
                AsO4 = r.AsO4 * (l.ContainsKey("AsO4") ? l["AsO4"] : 1),
                Ba = r.Ba * (l.ContainsKey("Ba") ? l["Ba"] : 1),
                Be = r.Be * (l.ContainsKey("Be") ? l["Be"] : 1),
                Bi = r.Bi * (l.ContainsKey("Bi") ? l["Bi"] : 1),
                BOH4 = r.BOH4 * (l.ContainsKey("BOH4") ? l["BOH4"] : 1),
                Cd = r.Cd * (l.ContainsKey("Cd") ? l["Cd"] : 1),
                Ca = r.Ca * (l.ContainsKey("Ca") ? l["Ca"] : 1),
                Ce = r.Ce * (l.ContainsKey("Ce") ? l["Ce"] : 1),
                Cr = r.Cr * (l.ContainsKey("Cr") ? l["Cr"] : 1),
                Co = r.Co * (l.ContainsKey("Co") ? l["Co"] : 1),
                Cu = r.Cu * (l.ContainsKey("Cu") ? l["Cu"] : 1),
                Fe3 = r.Fe3 * (l.ContainsKey("Fe3") ? l["Fe3"] : 1),
                Fe2 = r.Fe2 * (l.ContainsKey("Fe2") ? l["Fe2"] : 1),
                Pb = r.Pb * (l.ContainsKey("Pb") ? l["Pb"] : 1),
                Li = r.Li * (l.ContainsKey("Li") ? l["Li"] : 1),
                Mg = r.Mg * (l.ContainsKey("Mg") ? l["Mg"] : 1),
                Mn = r.Mn * (l.ContainsKey("Mn") ? l["Mn"] : 1),
                Hg = r.Hg * (l.ContainsKey("Hg") ? l["Hg"] : 1),
                MoO4 = r.MoO4 * (l.ContainsKey("MoO4") ? l["MoO4"] : 1),
                Ni = r.Ni * (l.ContainsKey("Ni") ? l["Ni"] : 1),
                K = r.K * (l.ContainsKey("K") ? l["K"] : 1),
                SeO3 = r.SeO3 * (l.ContainsKey("SeO3") ? l["SeO3"] : 1),
                Ag = r.Ag * (l.ContainsKey("Ag") ? l["Ag"] : 1),
                Na = r.Na * (l.ContainsKey("Na") ? l["Na"] : 1),
                Sr = r.Sr * (l.ContainsKey("Sr") ? l["Sr"] : 1),
                Ti = r.Ti * (l.ContainsKey("Ti") ? l["Ti"] : 1),
                V = r.V * (l.ContainsKey("V") ? l["V"] : 1),
                Zn = r.Zn * (l.ContainsKey("Zn") ? l["Zn"] : 1),
                Zr = r.Zr * (l.ContainsKey("Zr") ? l["Zr"] : 1),
                SiO2 = r.SiO2 * (l.ContainsKey("SiO2") ? l["SiO2"] : 1),
                PO4 = r.PO4 * (l.ContainsKey("PO4") ? l["PO4"] : 1),
                P3O10 = r.P3O10 * (l.ContainsKey("P3O10") ? l["P3O10"] : 1),
                P2O7 = r.P2O7 * (l.ContainsKey("P2O7") ? l["P2O7"] : 1),
                Br = r.Br * (l.ContainsKey("Br") ? l["Br"] : 1),
                Cl = r.Cl * (l.ContainsKey("Cl") ? l["Cl"] : 1),
                CN = r.CN * (l.ContainsKey("CN") ? l["CN"] : 1),
                F = r.F * (l.ContainsKey("F") ? l["F"] : 1),
                OCl = r.OCl * (l.ContainsKey("OCl") ? l["OCl"] : 1),
                ClO4 = r.ClO4 * (l.ContainsKey("ClO4") ? l["ClO4"] : 1),
                MnO4 = r.MnO4 * (l.ContainsKey("MnO4") ? l["MnO4"] : 1),
                NO3 = r.NO3 * (l.ContainsKey("NO3") ? l["NO3"] : 1),
                NO2 = r.NO2 * (l.ContainsKey("NO2") ? l["NO2"] : 1),
                SO4 = r.SO4 * (l.ContainsKey("SO4") ? l["SO4"] : 1),
                S = r.S * (l.ContainsKey("S") ? l["S"] : 1),
                Se = r.Se * (l.ContainsKey("Se") ? l["Se"] : 1),
                SO3 = r.SO3 * (l.ContainsKey("SO3") ? l["SO3"] : 1),
                SCN = r.SCN * (l.ContainsKey("SCN") ? l["SCN"] : 1),
                S2O3_2 = r.S2O3_2 * (l.ContainsKey("S2O3_2") ? l["S2O3_2"] : 1),
                H = r.H * (l.ContainsKey("H") ? l["H"] : 1),
                H2S = r.H2S * (l.ContainsKey("H2S") ? l["H2S"] : 1),
                CH4 = r.CH4 * (l.ContainsKey("CH4") ? l["CH4"] : 1),
                O = r.O * (l.ContainsKey("O") ? l["O"] : 1),
                TotalCO3 = r.TotalCO3 * (l.ContainsKey("TotalCO3") ? l["TotalCO3"] : 1),
                Gluconate = r.Gluconate * (l.ContainsKey("Gluconate") ? l["Gluconate"] : 1),
                CHA = r.CHA * (l.ContainsKey("CHA") ? l["CHA"] : 1),
                DEA = r.DEA * (l.ContainsKey("DEA") ? l["DEA"] : 1),
                DEAE = r.DEAE * (l.ContainsKey("DEAE") ? l["DEAE"] : 1),
                MEA = r.MEA * (l.ContainsKey("MEA") ? l["MEA"] : 1),
                MOPA = r.MOPA * (l.ContainsKey("MOPA") ? l["MOPA"] : 1),
                MORPH = r.MORPH * (l.ContainsKey("MORPH") ? l["MORPH"] : 1),
                DMAE = r.DMAE * (l.ContainsKey("DMAE") ? l["DMAE"] : 1),
                NH3 = r.NH3 * (l.ContainsKey("NH3") ? l["NH3"] : 1),
			};
		}

		public static ConventionalSpecies operator/(ConventionalSpecies l, double r)
		{
			return new ConventionalSpecies
			{
                Al = l.Al / r,
                AsO4 = l.AsO4 / r,
                Ba = l.Ba / r,
                Be = l.Be / r,
                Bi = l.Bi / r,
                BOH4 = l.BOH4 / r,
                Cd = l.Cd / r,
                Ca = l.Ca / r,
                Ce = l.Ce / r,
                Cr = l.Cr / r,
                Co = l.Co / r,
                Cu = l.Cu / r,
                Fe3 = l.Fe3 / r,
                Fe2 = l.Fe2 / r,
                Pb = l.Pb / r,
                Li = l.Li / r,
                Mg = l.Mg / r,
                Mn = l.Mn / r,
                Hg = l.Hg / r,
                MoO4 = l.MoO4 / r,
                Ni = l.Ni / r,
                K = l.K / r,
                SeO3 = l.SeO3 / r,
                Ag = l.Ag / r,
                Na = l.Na / r,
                Sr = l.Sr / r,
                Ti = l.Ti / r,
                V = l.V / r,
                Zn = l.Zn / r,
                Zr = l.Zr / r,
                SiO2 = l.SiO2 / r,
                PO4 = l.PO4 / r,
                P3O10 = l.P3O10 / r,
                P2O7 = l.P2O7 / r,
                Br = l.Br / r,
                Cl = l.Cl / r,
                CN = l.CN / r,
                F = l.F / r,
                OCl = l.OCl / r,
                ClO4 = l.ClO4 / r,
                MnO4 = l.MnO4 / r,
                NO3 = l.NO3 / r,
                NO2 = l.NO2 / r,
                SO4 = l.SO4 / r,
                S = l.S / r,
                Se = l.Se / r,
                SO3 = l.SO3 / r,
                SCN = l.SCN / r,
                S2O3_2 = l.S2O3_2 / r,
                H = l.H / r,
                H2S = l.H2S / r,
                CH4 = l.CH4 / r,
                O = l.O / r,
                TotalCO3 = l.TotalCO3 / r,
                Gluconate = l.Gluconate / r,
                CHA = l.CHA / r,
                DEA = l.DEA / r,
                DEAE = l.DEAE / r,
                MEA = l.MEA / r,
                MOPA = l.MOPA / r,
                MORPH = l.MORPH / r,
                DMAE = l.DMAE / r,
                NH3 = l.NH3 / r,
			};
		}

		internal static HashSet<string> SPECIES = new HashSet<string>
		{ "Al"
		, "AsO4"
		, "Ba"
		, "Be"
		, "Bi"
		, "BOH4"
		, "Cd"
		, "Ca"
		, "Ce"
		, "Cr"
		, "Co"
		, "Cu"
		, "Fe3"
		, "Fe2"
		, "Pb"
		, "Li"
		, "Mg"
		, "Mn"
		, "Hg"
		, "MoO4"
		, "Ni"
		, "K"
		, "SeO3"
		, "Ag"
		, "Na"
		, "Sr"
		, "Ti"
		, "V"
		, "Zn"
		, "Zr"
		, "SiO2"
		, "PO4"
		, "P3O10"
		, "P2O7"
		, "Br"
		, "Cl"
		, "CN"
		, "F"
		, "OCl"
		, "ClO4"
		, "MnO4"
		, "NO3"
		, "NO2"
		, "SO4"
		, "S"
		, "Se"
		, "SO3"
		, "SCN"
		, "S2O3_2"
		, "H"
		, "H2S"
		, "CH4"
		, "O"
		, "TotalCO3"
		, "Gluconate"
		, "CHA"
		, "DEA"
		, "DEAE"
		, "MEA"
		, "MOPA"
		, "MORPH"
		, "DMAE"
		, "NH3"
		};

		public void SetValueByName(string shortName, double value)
		{
			switch (shortName)
			{
				case "Al":
					Al = new Aluminum(value);
					this.IsSpeciated = false;
					break;
				case "AsO4":
					AsO4 = new Arsenate(value);
					this.IsSpeciated = false;
					break;
				case "Ba":
					Ba = new Barium(value);
					this.IsSpeciated = false;
					break;
				case "Be":
					Be = new Beryllium(value);
					this.IsSpeciated = false;
					break;
				case "Bi":
					Bi = new Bismuth(value);
					this.IsSpeciated = false;
					break;
				case "BOH4":
					BOH4 = new Borate(value);
					this.IsSpeciated = false;
					break;
				case "Cd":
					Cd = new Cadmium(value);
					this.IsSpeciated = false;
					break;
				case "Ca":
					Ca = new Calcium(value);
					this.IsSpeciated = false;
					break;
				case "Ce":
					Ce = new Cerium(value);
					this.IsSpeciated = false;
					break;
				case "Cr":
					Cr = new Chromium(value);
					this.IsSpeciated = false;
					break;
				case "Co":
					Co = new CobaltousCobalt(value);
					this.IsSpeciated = false;
					break;
				case "Cu":
					Cu = new CuppericCopper(value);
					this.IsSpeciated = false;
					break;
				case "Fe3":
					Fe3 = new FerricIron(value);
					this.IsSpeciated = false;
					break;
				case "Fe2":
					Fe2 = new FerrousIron(value);
					this.IsSpeciated = false;
					break;
				case "Pb":
					Pb = new Lead(value);
					this.IsSpeciated = false;
					break;
				case "Li":
					Li = new Lithium(value);
					this.IsSpeciated = false;
					break;
				case "Mg":
					Mg = new Magnesium(value);
					this.IsSpeciated = false;
					break;
				case "Mn":
					Mn = new Manganese(value);
					this.IsSpeciated = false;
					break;
				case "Hg":
					Hg = new Mercury(value);
					this.IsSpeciated = false;
					break;
				case "MoO4":
					MoO4 = new Molybdate(value);
					this.IsSpeciated = false;
					break;
				case "Ni":
					Ni = new Nickel(value);
					this.IsSpeciated = false;
					break;
				case "K":
					K = new Potassium(value);
					this.IsSpeciated = false;
					break;
				case "SeO3":
					SeO3 = new Selenate(value);
					this.IsSpeciated = false;
					break;
				case "Ag":
					Ag = new Silver(value);
					this.IsSpeciated = false;
					break;
				case "Na":
					Na = new Sodium(value);
					this.IsSpeciated = false;
					break;
				case "Sr":
					Sr = new Strontium(value);
					this.IsSpeciated = false;
					break;
				case "Ti":
					Ti = new TitaniumOxide(value);
					this.IsSpeciated = false;
					break;
				case "V":
					V = new Vanadate(value);
					this.IsSpeciated = false;
					break;
				case "Zn":
					Zn = new Zinc(value);
					this.IsSpeciated = false;
					break;
				case "Zr":
					Zr = new Zirconium(value);
					this.IsSpeciated = false;
					break;
				case "SiO2":
					SiO2 = new Silica(value);
					this.IsSpeciated = false;
					break;
				case "PO4":
					PO4 = new Orthophosphate(value);
					this.IsSpeciated = false;
					break;
				case "P3O10":
					P3O10 = new Polyphosphate(value);
					this.IsSpeciated = false;
					break;
				case "P2O7":
					P2O7 = new Pyrophosphate(value);
					this.IsSpeciated = false;
					break;
				case "Br":
					Br = new Bromide(value);
					this.IsSpeciated = false;
					break;
				case "Cl":
					Cl = new Chloride(value);
					this.IsSpeciated = false;
					break;
				case "CN":
					CN = new Cyanide(value);
					this.IsSpeciated = false;
					break;
				case "F":
					F = new Fluoride(value);
					this.IsSpeciated = false;
					break;
				case "OCl":
					OCl = new Hypochlorite(value);
					this.IsSpeciated = false;
					break;
				case "ClO4":
					ClO4 = new Perchlorate(value);
					this.IsSpeciated = false;
					break;
				case "MnO4":
					MnO4 = new Permanganate(value);
					this.IsSpeciated = false;
					break;
				case "NO3":
					NO3 = new Nitrate(value);
					this.IsSpeciated = false;
					break;
				case "NO2":
					NO2 = new Nitrite(value);
					this.IsSpeciated = false;
					break;
				case "SO4":
					SO4 = new Sulfate(value);
					this.IsSpeciated = false;
					break;
				case "S":
					S = new Sulfide(value);
					this.IsSpeciated = false;
					break;
				case "Se":
					Se = new Selenium(value);
					this.IsSpeciated = false;
					break;
				case "SO3":
					SO3 = new Sulfite(value);
					this.IsSpeciated = false;
					break;
				case "SCN":
					SCN = new Thiocyanate(value);
					this.IsSpeciated = false;
					break;
				case "S2O3_2":
					S2O3_2 = new Thiosulfate(value);
					this.IsSpeciated = false;
					break;
				case "H":
					H = new Hydrogen(value);
					this.IsSpeciated = false;
					break;
				case "H2S":
					H2S = new HydrogenSulfide(value);
					this.IsSpeciated = false;
					break;
				case "CH4":
					CH4 = new Methane(value);
					this.IsSpeciated = false;
					break;
				case "O":
					O = new Oxygen(value);
					this.IsSpeciated = false;
					break;
				case "TotalCO3":
					TotalCO3 = new TotalCarbonate(value);
					this.IsSpeciated = false;
					break;
				case "Gluconate":
					Gluconate = new Gluconate(value);
					this.IsSpeciated = false;
					break;
				case "CHA":
					CHA = new CHA(value);
					this.IsSpeciated = false;
					break;
				case "DEA":
					DEA = new DEA(value);
					this.IsSpeciated = false;
					break;
				case "DEAE":
					DEAE = new DEAE(value);
					this.IsSpeciated = false;
					break;
				case "MEA":
					MEA = new MEA(value);
					this.IsSpeciated = false;
					break;
				case "MOPA":
					MOPA = new MOPA(value);
					this.IsSpeciated = false;
					break;
				case "MORPH":
					MORPH = new MORPH(value);
					this.IsSpeciated = false;
					break;
				case "DMAE":
					DMAE = new DMAE(value);
					this.IsSpeciated = false;
					break;
				case "NH3":
					NH3 = new Ammonia(value);
					this.IsSpeciated = false;
					break;
				default:
					throw new ArgumentOutOfRangeException("shortName");
			}
		}

		public ConventionalSpecies DeepClone()
		{
			return new ConventionalSpecies
			{
				Al = this.Al,
				AsO4 = this.AsO4,
				Ba = this.Ba,
				Be = this.Be,
				Bi = this.Bi,
				BOH4 = this.BOH4,
				Cd = this.Cd,
				Ca = this.Ca,
				Ce = this.Ce,
				Cr = this.Cr,
				Co = this.Co,
				Cu = this.Cu,
				Fe3 = this.Fe3,
				Fe2 = this.Fe2,
				Pb = this.Pb,
				Li = this.Li,
				Mg = this.Mg,
				Mn = this.Mn,
				Hg = this.Hg,
				MoO4 = this.MoO4,
				Ni = this.Ni,
				K = this.K,
				SeO3 = this.SeO3,
				Ag = this.Ag,
				Na = this.Na,
				Sr = this.Sr,
				Ti = this.Ti,
				V = this.V,
				Zn = this.Zn,
				Zr = this.Zr,
				SiO2 = this.SiO2,
				PO4 = this.PO4,
				P3O10 = this.P3O10,
				P2O7 = this.P2O7,
				Br = this.Br,
				Cl = this.Cl,
				CN = this.CN,
				F = this.F,
				OCl = this.OCl,
				ClO4 = this.ClO4,
				MnO4 = this.MnO4,
				NO3 = this.NO3,
				NO2 = this.NO2,
				SO4 = this.SO4,
				S = this.S,
				Se = this.Se,
				SO3 = this.SO3,
				SCN = this.SCN,
				S2O3_2 = this.S2O3_2,
				H = this.H,
				H2S = this.H2S,
				CH4 = this.CH4,
				O = this.O,
				TotalCO3 = this.TotalCO3,
				Gluconate = this.Gluconate,
				CHA = this.CHA,
				DEA = this.DEA,
				DEAE = this.DEAE,
				MEA = this.MEA,
				MOPA = this.MOPA,
				MORPH = this.MORPH,
				DMAE = this.DMAE,
				NH3 = this.NH3,
				IsSpeciated = this.IsSpeciated,
				PrecipitatedSpecies = new Dictionary<int, double>(this.PrecipitatedSpecies),
			};
		}
	}
}
