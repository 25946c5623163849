using System;
using System.CodeDom.Compiler;
using System.Text;
using System.Linq;
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System.Reflection;

namespace Bratero.Modeling.Streams
{
	[GeneratedCodeAttribute( "Bratero.Modeling.Stream", "2.0" )]
	public sealed class CalculatedSpecies
	{
		readonly Guid instanceID;
        #region Hardness, PolyPO4, TotalOrganicPO4
        public Hardness Hardness
        {
            get {
				return new Hardness( HARDNESS_CONTRIB_SPECIES
					.Select( s => mConventionalSpecies[s] )
					.Sum( s => s[SpeciesSubunit.PpmAsCaCO3] ), SpeciesSubunit.PpmAsCaCO3 );
            }
        }

        //PolyPO4
        public TotalInorganicPhosphate PolyPO4
        {
            get {
				return new TotalInorganicPhosphate(
					this.mNonconventionalSpecies.metaPO4[SpeciesSubunit.PpmAsPO4] +
					this.mConventionalSpecies.P2O7[SpeciesSubunit.PpmAsPO4] +
					this.mConventionalSpecies.P3O10[SpeciesSubunit.PpmAsPO4] +
					this.mNonconventionalSpecies.HexametaPO4[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4 );
            }
        }

        //TotalOrganicPO4
        public TotalOrganicPhosphate TotalOrganicPO4
        {
            get {
				return
					this.mNonconventionalSpecies.uOrgPO4 +
					this.mNonconventionalSpecies.HEDP +
					this.mNonconventionalSpecies.PSO +
					this.mNonconventionalSpecies.PBTC +
					this.mNonconventionalSpecies.TEAP +
					this.mNonconventionalSpecies.PAPEMP +
					this.mNonconventionalSpecies.HPA +
					this.mNonconventionalSpecies.HMDTMP +
					this.mNonconventionalSpecies.AMP;
            }
        }

		//TotalInorganicPhosphate
		public TotalInorganicPhosphate TIP
		{
			get {
				return
					this.mConventionalSpecies.PO4 + 
					this.mConventionalSpecies.P3O10 +
					this.mConventionalSpecies.P2O7 +
					this.mNonconventionalSpecies.metaPO4 +
					this.mNonconventionalSpecies.HexametaPO4 ;
				}
			}

		//TotalPhosphate
		public TotalPhosphate TotalPO4 {
			get {
				return this.TotalOrganicPO4 + this.TIP;
				}
			}

		//TotalIron
		public TotalIron TotalFe {
			get {
				return this.mConventionalSpecies.Fe2 + this.mConventionalSpecies.Fe3;
				}
			}

		//TKN
		public TKN TKN {
			get {
				return new TKN( this.mConventionalSpecies.AllSpecies.Where( s => s.Type == SpeciesType.Volatile )
					.Sum( s => s[SpeciesSubunit.PpmAsN] ), SpeciesSubunit.PpmAsN);
				}
			}

		//TDS
		public TotalDissolvedSolids TDS {
			get {
				return new TotalDissolvedSolids( this.mConventionalSpecies.AllSpecies
					.Where( s => s.ShortName != "TotalCO3" && s.ShortName != "H" && ( s.Type == SpeciesType.Anion || s.Type == SpeciesType.Cation ) )
					.Sum( s => s[SpeciesSubunit.MassFraction] ) + this.CO3[SpeciesSubunit.MassFraction] + HCO3[SpeciesSubunit.MassFraction] + OH[SpeciesSubunit.MassFraction]
					, SpeciesSubunit.MassFraction );
				}
			}
        
        
		//BOD5, COD and TSS of the stream, held in its nonconventional species
		public BiologicalOxygenDemand5Day BOD5 {
			get { return this.mNonconventionalSpecies.BOD5; }
			set { this.mNonconventionalSpecies.BOD5 = value; }
			}

		public ChemicalOxygenDemand COD {
			get { return this.mNonconventionalSpecies.COD; }
			set { this.mNonconventionalSpecies.COD = value; }
			}

		public TotalSuspendedSolids TotalTSS {
			get { return this.mNonconventionalSpecies.TSS; }
			set { this.mNonconventionalSpecies.TSS = value; }
			}

        #endregion Hardness, PolyPO4, TotalOrganicPO4

        
        
        public override string ToString()
		{
			return this.ToString( null );
			}
		public string ToString( IFormatProvider provider )
		{
			var str = new StringBuilder();
			str.AppendLine(); str.AppendLine( "================" );

			var properties = this.GetType().GetRuntimeProperties();
			foreach ( var prop in properties ) {
				if ( prop.PropertyType == typeof( ConductivityElectrolytic ) )
					str.AppendLine( prop.Name + ": " + ( (ConductivityElectrolytic)( prop.GetValue( this ) ) ).ToString( ":microSiemens_per_centimeter: a", provider ) );

				else if ( prop.PropertyType == typeof( Density ) )
					str.AppendLine( prop.Name + ": " + ( (Density)( prop.GetValue( this ) ) ).ToString( ":kilogram_per_cubic_meter: a", provider ) );
				
				else if ( prop.PropertyType == typeof( Power ) )
					str.AppendLine( prop.Name + ": " + ( (Power)( prop.GetValue( this ) ) ).ToString( ":watt: a", provider ) );
				
				else if ( typeof( ISpecies ).GetTypeInfo().IsAssignableFrom( prop.PropertyType.GetTypeInfo() ) ) {
					var sp = (ISpecies)( prop.GetValue( this ) );
					if ( ( sp.AvailableSubunits & SpeciesSubunit.Ppm ) == SpeciesSubunit.Ppm )
						str.AppendLine( sp.Name + ": " + ( (IFormattable)sp ).ToString( ":Ppm: a", provider ) );
					
					else if ( ( sp.AvailableSubunits & SpeciesSubunit.PpmAsCaCO3 ) == SpeciesSubunit.PpmAsCaCO3 )
						str.AppendLine( sp.Name + ": " + ( (IFormattable)sp ).ToString( ":PpmAsCaCO3: a", provider ) );
					
					else if ( ( sp.AvailableSubunits & SpeciesSubunit.PpmAsPO4 ) == SpeciesSubunit.PpmAsPO4 )
						str.AppendLine( sp.Name + ": " + ( (IFormattable)sp ).ToString( ":PpmAsPO4: a", provider ) );
					
					else if ( ( sp.AvailableSubunits & SpeciesSubunit.PpmAsP ) == SpeciesSubunit.PpmAsP )
						str.AppendLine( sp.Name + ": " + ( (IFormattable)sp ).ToString( ":PpmAsP: a", provider ) );

					else
						str.AppendLine( sp.Name + ": " + ( (IFormattable)sp ).ToString( ":MassFraction: a", provider ) );
					}
				}
			return str.ToString();
			}


		#region Properties

		public Bicarbonate HCO3 { get; set; }
		public CarbonDioxide CO2 { get; set; }
		public Carbonate CO3 { get; set; }
		public ConductivityElectrolytic Conductivity { get; set; }
		public Density Density { get; set; }
		public Hydroxide OH { get; set; }
		public MAlkalinity MAlkalinity { get; set; }
		public PAlkalinity PAlkalinity { get; set; }
		public OAlkalinity OAlkalinity { get; set; }
		public TotalPhosphorus TotalPhosphorus { get; set; }
		public TotalSolublePhosphorus TotalSolublePhosphorus { get; set; }
		public DissolvedOxygen DO { get; set; }
		public Hydrogen FreeHPlus { get; set; }
		public Gluconate Gluconate { get; set; }
		public Calcium FreeCa { get; set; }
		public Ammonia FreeNH3 { get; set; }
		public Orthophosphate FreePO4 { get; set; }

		#endregion Properties



		#region Instance Variables and Methods

		static string[] HARDNESS_CONTRIB_SPECIES = new []{"Ba", "Ca", "Mg", "Sr"};

		internal ConventionalSpecies mConventionalSpecies { get; private set; }
		internal NonconventionalSpecies mNonconventionalSpecies { get; private set; }

		public CalculatedSpecies() : this( null, null ) {}

		public CalculatedSpecies( ConventionalSpecies cs, NonconventionalSpecies ncs )
		{
			mConventionalSpecies = cs ?? new ConventionalSpecies();
			mNonconventionalSpecies = ncs ?? new NonconventionalSpecies();
			this.instanceID = System.Guid.NewGuid();
		}
        
        public override int GetHashCode()
        { 
            unchecked
            {
                int hash = (int)0x811C9DC5;
                hash = (hash * 16777619) ^ this.HCO3.GetHashCode();
                hash = (hash * 16777619) ^ this.CO2.GetHashCode();
                hash = (hash * 16777619) ^ this.CO3.GetHashCode();
                hash = (hash * 16777619) ^ this.Conductivity.GetHashCode();
                hash = (hash * 16777619) ^ this.Density.GetHashCode();
                hash = (hash * 16777619) ^ this.OH.GetHashCode();
                hash = (hash * 16777619) ^ this.MAlkalinity.GetHashCode();
                hash = (hash * 16777619) ^ this.PAlkalinity.GetHashCode();
                hash = (hash * 16777619) ^ this.OAlkalinity.GetHashCode();
                hash = (hash * 16777619) ^ this.TotalPhosphorus.GetHashCode();
                hash = (hash * 16777619) ^ this.TotalSolublePhosphorus.GetHashCode();
                hash = (hash * 16777619) ^ this.DO.GetHashCode();
                hash = (hash * 16777619) ^ this.FreeHPlus.GetHashCode();
                hash = (hash * 16777619) ^ this.Gluconate.GetHashCode();
                hash = (hash * 16777619) ^ this.FreeCa.GetHashCode();
                hash = (hash * 16777619) ^ this.FreeNH3.GetHashCode();
                hash = (hash * 16777619) ^ this.FreePO4.GetHashCode();
                return hash;
            }
        }
        
        public override bool Equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }

            CalculatedSpecies otherObj = obj as CalculatedSpecies;
            if(otherObj == null)
            {
                return false;
            }
            if(this.HCO3.Equals(otherObj.HCO3) 
                && this.CO2.Equals(otherObj.CO2) 
                && this.CO3.Equals(otherObj.CO3) 
                && this.Conductivity.Equals(otherObj.Conductivity) 
                && this.Density.Equals(otherObj.Density) 
                && this.OH.Equals(otherObj.OH) 
                && this.MAlkalinity.Equals(otherObj.MAlkalinity) 
                && this.PAlkalinity.Equals(otherObj.PAlkalinity) 
                && this.OAlkalinity.Equals(otherObj.OAlkalinity) 
                && this.TotalPhosphorus.Equals(otherObj.TotalPhosphorus) 
                && this.TotalSolublePhosphorus.Equals(otherObj.TotalSolublePhosphorus) 
                && this.DO.Equals(otherObj.DO) 
                && this.FreeHPlus.Equals(otherObj.FreeHPlus) 
                && this.Gluconate.Equals(otherObj.Gluconate)
                && this.FreeCa.Equals(otherObj.FreeCa)
                && this.FreeNH3.Equals(otherObj.FreeNH3)
                && this.FreePO4.Equals(otherObj.FreePO4))
            {
                return true;
            }
            return false;
        }
        

		public CalculatedSpecies DeepClone( ConventionalSpecies cs, NonconventionalSpecies ncs )
		{
			var other = new CalculatedSpecies( cs, ncs );
			other.HCO3 = this.HCO3;
			other.CO2 = this.CO2;
			other.CO3 = this.CO3;
			other.Conductivity = this.Conductivity;
			other.Density = this.Density;
			other.OH = this.OH;
			other.MAlkalinity = this.MAlkalinity;
			other.PAlkalinity = this.PAlkalinity;
			other.OAlkalinity = this.OAlkalinity;
			other.TotalPhosphorus = this.TotalPhosphorus;
			other.TotalSolublePhosphorus = this.TotalSolublePhosphorus;
			other.DO = this.DO;
			other.FreeHPlus = this.FreeHPlus;
			other.Gluconate = this.Gluconate;
			other.FreeCa = this.FreeCa;
			other.FreeNH3 = this.FreeNH3;
			other.FreePO4 = this.FreePO4;
			return other;
			}

		#endregion Instance Variables and Methods
		}
	}
