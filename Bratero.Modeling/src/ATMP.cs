namespace Bratero.Modeling.Species
{
#pragma warning disable
	using System;
	using System.Resources;
	using System.Globalization;
	using System.Runtime.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	using Velrirel.Numerics;
	using Velrirel.Numerics.SI;
	using Bratero.Modeling;

	#region amino tri(methylene phosphonic acid) (ATMP)
	/// <summary>
	///Represents Amino Tri(Methylene Phosphonic Acid) (ATMP) and supports all arithmatic, comparison, concatenation, SI conversions and mathmatics operations. 
	///Available representations are Mass Fraction, Percent, PPM, PPB, Milligram Per Liter, Microgram Per Liter.
	/// </summary>
	/// <remarks>The ppm value is available through the indexer.</remarks>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DataContract()]
    public struct ATMP: ISpecies, IFormattable, IComparable, IComparable<ATMP>, IScalar<SpeciesSubunit>
    {
		#region Conversion Table
		public enum Subunit : int
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			MilligramPerLiter,
			MicrogramPerLiter
		}

		/// <summary>
		/// Gets the conversion table for the ATMP
		/// </summary>
		public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 
		 1
		,0.01
		,0.000001
		,0.000000001
		,0.000001
		,0.000000001
		);
		#endregion

		#region Constructors...

		/// <summary>
		/// Initializes a new instance of the <see cref="ATMP"/> struct with a matching type and subunit.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="subunit"></param>
		public ATMP(double value, SpeciesSubunit subunit)
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{ }
		internal ATMP(double value)
		{
			this.mValue = value;
		}
		#endregion
		#region Public Properties...
		/// <summary>
		/// Provides access to this instance's value directly in any of the available subunits.
		/// </summary>
		/// <param name="subunit">The name of the subunit.</param>
        /// <value/>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(this.mValue, ToTypeSubunit(subunit)); }
        }
		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get{return new MolarMass(58.802, MolarMass.Subunit.gram_per_mole);}
		}
		internal static MolarMass FORMULA_WEIGHT
		{
			get{return new MolarMass(294.01, MolarMass.Subunit.gram_per_mole);}
		}

		static readonly MolarMass mWeight = new MolarMass(294.01, MolarMass.Subunit.gram_per_mole);
		/// <summary>
		/// Gets the weight of this species.
		/// </summary>
		
		public MolarMass Weight
		{
			get{return mWeight;}
		}
		/// <summary>
		/// Gets the equivalent weight of this species.
		/// </summary>
		public MolarMass EquivalentWeight
		{ 
			get { return EQUIVALENT_WEIGHT; }
		}


        ///<summary>
        ///Gets the charge of this species.
        ///</summary>
	public int Charge
	{
	    get { return -5; }
	}

	public string Name
	{
	    get { return Names.ATMP; }
	}
	public const string SHORT_NAME = "ATMP";

	public string ShortName
	{
	    get { return SHORT_NAME; }
	}

	public Bratero.Modeling.Species.SpeciesType Type
	{
	    get { return Bratero.Modeling.Species.SpeciesType.Anion; }
	}

	public Bratero.Modeling.Species.SpeciesSubunit AvailableSubunits
	{
	    get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
	}

		#endregion
		#region Public Methods...
		/// <summary>
		/// Return the string that describes the requested subunit.
		/// </summary>
		/// <param name="subunit">The subunit.</param>
		/// <returns>System.String.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }
    	ISpecies ISpecies.ApplyFactor(double factor)
    	{
        	return this * factor;
    	}

        /// <summary>
        /// Return the string that fully describes the requested subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        /// <returns>System.String.</returns>
		public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
		}

		#region Tostring, MolarConcentration, FromMolarConcentration, Density, FromDensity
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="T:System.String"/> that represents this instance.</returns>
		public override string ToString()
		{
		    return Conversions.ToString(mValue, null, null);
		}
        /// <summary>
        /// Provides a string representation of the current <see cref="T:System.Object"/> using the specified format and service object.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(this.mValue, format, provider);
        }
        /// <summary>
        /// Convert to <see cref="MolarConcentration"/> using a provided solvent density.
        /// </summary>
        /// <param name="solvent">The solvent.</param>
        /// <returns>MolarConcentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        /// <summary>
        /// Create a <see cref="ATMP"/> from a <see cref="MolarConcentration"/> given the density of the solvent.
        /// </summary>
        /// <param name="concentration">The concentration.</param>
        /// <param name="solvent">The solvent.</param>
        /// <returns>ATMP.</returns>
        public static ATMP FromMolarConcentration(MolarConcentration concentration, Density solvent)
		{
			return new ATMP (concentration*mWeight/solvent);
		}
    	ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    	{
			return FromMolarConcentration(concentration, solvent);
    	}

        /// <summary>
        /// Converts the density of this species to the density of the substance by which it is measured.
        /// </summary>
        /// <param name="substanceDensity">The density of the substance measure by this species.</param>
        /// <returns>Density.</returns>
        public Density ToDensity(Density substanceDensity){
			return mValue * substanceDensity;
		}

        /// <summary>
        /// Creates a species based on the provided density of material described in this species and the density of the substance the species measures.
        /// </summary>
        /// <param name="speciesDensity">The density of the substance described by this species</param>
        /// <param name="substanceDensity">The density of the substance measured (background for this species).</param>
        /// <returns>ATMP.</returns>
        public static ATMP FromDensity(Density speciesDensity, Density substanceDensity){
			return new ATMP(speciesDensity/substanceDensity);
		}
    	
    	ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    	{
    	    return FromDensity(speciesDensity, substanceDensity);
    	}
		#endregion 
		#region UnderlyingFields and helper methods.
		static int ToTypeSubunit(SpeciesSubunit subunit)
		{
			return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
		}
		#endregion
		#endregion
		#region IComparable Implementation...


        /// <summary>
        /// Compares this instance to the specified <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and <paramref name="obj"/>.
        /// </returns>
        public int CompareTo(object obj)
		{
			if (obj is ATMP) return mValue.CompareTo(((ATMP)obj).mValue);
            throw new ArgumentException(string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "ATMP"));
		}
        /// <summary>
        /// Compares this instance to the specified <see cref="ATMP" />.
        /// </summary>
        /// <param name="other">The <see cref="ATMP" /> to compare with this instance.</param>
        /// <returns>A signed number indicating the relative values of this instance and <paramref name="other"/>.</returns>
        public int CompareTo(ATMP other)
        {
            return mValue.CompareTo(other.mValue);
        }
		#region System.Object Overrides...
        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }
        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance, otherwise <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            return obj is ATMP && this == (ATMP)obj;
        }
		#endregion
		#region Comparison (==, <, <= etc...)
        /// <summary>
        /// Implements the ==.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator == (ATMP l, ATMP r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        /// <summary>
        /// Implements the !=.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator != (ATMP l, ATMP r) 
        {
        	return Math.Abs(l.mValue - r.mValue) > 0;
        }
        /// <summary>
        /// Implements the &lt;.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator < (ATMP l, ATMP r)
        {
            return l.mValue < r.mValue;
        }
        /// <summary>
        /// Implements the &lt;=.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator <= (ATMP l, ATMP r)
        {
        	return l.mValue <= r.mValue  || l == r;
        }
        /// <summary>
        /// Implements the &gt;=.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator >= (ATMP l, ATMP r) 
        {
        	return l.mValue >= r.mValue  || l == r;
        }
        /// <summary>
        /// Implements the &gt;.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <param name="r">The r.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator > (ATMP l, ATMP r)
        {
            return l.mValue > r.mValue;
        }
		#endregion
		#region Arithmetic (+, -, *, /, %)

        /// <summary>
        /// Implements the +.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator + (ATMP l, ATMP r)
        {
            return new ATMP(l.mValue + r.mValue);
        }
        /// <summary>
        /// Implements the -.
        /// </summary>
        /// <param name="l">The l.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator - (ATMP l)
        {
            return new ATMP(-l.mValue);
        }
        /// <summary>
        /// Implements the -.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator - (ATMP l, ATMP r) 
        {
            return new ATMP(l.mValue - r.mValue);
        }
        /// <summary>
        /// Implements the *.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator * (ATMP l, double r) 
        {
            return new ATMP(l.mValue * r);
        }
        /// <summary>
        /// Implements the *.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator * (double l, ATMP r) 
        {
            return new ATMP(l * r.mValue);
        }

		/// <summary>
		/// Implements the * for a mass rate.
		/// </summary>
		/// <param name="l">The left.</param>
		/// <param name="r">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static MassRate operator *(ATMP l, MassRate r)
		{
			return l.mValue * r;
		}
		/// <summary>
		/// Implements the * for a mass rate.
		/// </summary>
		/// <param name="l">The left.</param>
		/// <param name="r">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static MassRate operator *(MassRate l, ATMP r)
		{
			return l*r.mValue;
		}
        /// <summary>
        /// Implements the /.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator / (ATMP l, double r) 
        {
            return new ATMP(l.mValue / r);
        }
        /// <summary>
        /// Implements the /.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static double operator / (ATMP l, ATMP r)
        {
            return l.mValue / r.mValue;
        }
        /// <summary>
        /// Implements the %.
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static ATMP operator % (ATMP l, ATMP r)
        {
            return new ATMP(l.mValue % r.mValue);
        }
		#endregion
        #region Comparing (min, max)

        /// <summary>
        /// Returns the min of the left and right
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns></returns>
        public static ATMP Min(ATMP l, ATMP r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        /// <summary>
        /// Returns the max of the left and right
        /// </summary>
        /// <param name="l">The left.</param>
        /// <param name="r">The right.</param>
        /// <returns></returns>
        public static ATMP Max(ATMP l, ATMP r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
		#endregion

        #endregion
        #region Private Fields...
        [DataMember]
        internal double mValue;
        #endregion

        /// <summary>
        /// Zero...
        /// </summary>
		public static readonly ATMP Zero = new ATMP(0);

    }
	#endregion
#pragma warning restore
}	
