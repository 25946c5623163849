namespace Bratero.Modeling.Species
{
	/// <summary>
	/// Extends IEnumerable collections with methods that work on units, which may not
	/// be possible using generics and static interfaces.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	public static class IEnumerableExt
	{
	
		public static Aluminum Sum(this System.Collections.Generic.IEnumerable<Aluminum> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Aluminum x in source) ret += x.mValue;
			return new Aluminum(ret);
		}
		
		public static Antimony Sum(this System.Collections.Generic.IEnumerable<Antimony> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Antimony x in source) ret += x.mValue;
			return new Antimony(ret);
		}
		
		public static Arsenate Sum(this System.Collections.Generic.IEnumerable<Arsenate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Arsenate x in source) ret += x.mValue;
			return new Arsenate(ret);
		}
		
		public static Arsenic Sum(this System.Collections.Generic.IEnumerable<Arsenic> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Arsenic x in source) ret += x.mValue;
			return new Arsenic(ret);
		}
		
		public static Beryllium Sum(this System.Collections.Generic.IEnumerable<Beryllium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Beryllium x in source) ret += x.mValue;
			return new Beryllium(ret);
		}
		
		public static Bismuth Sum(this System.Collections.Generic.IEnumerable<Bismuth> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Bismuth x in source) ret += x.mValue;
			return new Bismuth(ret);
		}
		
		public static Borate Sum(this System.Collections.Generic.IEnumerable<Borate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Borate x in source) ret += x.mValue;
			return new Borate(ret);
		}
		
		public static Boron Sum(this System.Collections.Generic.IEnumerable<Boron> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Boron x in source) ret += x.mValue;
			return new Boron(ret);
		}
		
		public static Barium Sum(this System.Collections.Generic.IEnumerable<Barium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Barium x in source) ret += x.mValue;
			return new Barium(ret);
		}
		
		public static Cadmium Sum(this System.Collections.Generic.IEnumerable<Cadmium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Cadmium x in source) ret += x.mValue;
			return new Cadmium(ret);
		}
		
		public static Calcium Sum(this System.Collections.Generic.IEnumerable<Calcium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Calcium x in source) ret += x.mValue;
			return new Calcium(ret);
		}
		
		public static Cerium Sum(this System.Collections.Generic.IEnumerable<Cerium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Cerium x in source) ret += x.mValue;
			return new Cerium(ret);
		}
		
		public static Chromium Sum(this System.Collections.Generic.IEnumerable<Chromium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Chromium x in source) ret += x.mValue;
			return new Chromium(ret);
		}
		
		public static CobaltousCobalt Sum(this System.Collections.Generic.IEnumerable<CobaltousCobalt> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (CobaltousCobalt x in source) ret += x.mValue;
			return new CobaltousCobalt(ret);
		}
		
		public static CuppericCopper Sum(this System.Collections.Generic.IEnumerable<CuppericCopper> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (CuppericCopper x in source) ret += x.mValue;
			return new CuppericCopper(ret);
		}
		
		public static Dialkylbenzyldimethylammonium Sum(this System.Collections.Generic.IEnumerable<Dialkylbenzyldimethylammonium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Dialkylbenzyldimethylammonium x in source) ret += x.mValue;
			return new Dialkylbenzyldimethylammonium(ret);
		}
		
		public static DDDMAC Sum(this System.Collections.Generic.IEnumerable<DDDMAC> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DDDMAC x in source) ret += x.mValue;
			return new DDDMAC(ret);
		}
		
		public static DODMAC Sum(this System.Collections.Generic.IEnumerable<DODMAC> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DODMAC x in source) ret += x.mValue;
			return new DODMAC(ret);
		}
		
		public static FerricIron Sum(this System.Collections.Generic.IEnumerable<FerricIron> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (FerricIron x in source) ret += x.mValue;
			return new FerricIron(ret);
		}
		
		public static FerrousIron Sum(this System.Collections.Generic.IEnumerable<FerrousIron> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (FerrousIron x in source) ret += x.mValue;
			return new FerrousIron(ret);
		}
		
		public static Hydrogen Sum(this System.Collections.Generic.IEnumerable<Hydrogen> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Hydrogen x in source) ret += x.mValue;
			return new Hydrogen(ret);
		}
		
		public static Lead Sum(this System.Collections.Generic.IEnumerable<Lead> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Lead x in source) ret += x.mValue;
			return new Lead(ret);
		}
		
		public static Lithium Sum(this System.Collections.Generic.IEnumerable<Lithium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Lithium x in source) ret += x.mValue;
			return new Lithium(ret);
		}
		
		public static Manganese Sum(this System.Collections.Generic.IEnumerable<Manganese> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Manganese x in source) ret += x.mValue;
			return new Manganese(ret);
		}
		
		public static Magnesium Sum(this System.Collections.Generic.IEnumerable<Magnesium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Magnesium x in source) ret += x.mValue;
			return new Magnesium(ret);
		}
		
		public static Mercury Sum(this System.Collections.Generic.IEnumerable<Mercury> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Mercury x in source) ret += x.mValue;
			return new Mercury(ret);
		}
		
		public static Molybdate Sum(this System.Collections.Generic.IEnumerable<Molybdate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Molybdate x in source) ret += x.mValue;
			return new Molybdate(ret);
		}
		
		public static Nickel Sum(this System.Collections.Generic.IEnumerable<Nickel> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Nickel x in source) ret += x.mValue;
			return new Nickel(ret);
		}
		
		public static PolyDADMAC Sum(this System.Collections.Generic.IEnumerable<PolyDADMAC> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PolyDADMAC x in source) ret += x.mValue;
			return new PolyDADMAC(ret);
		}
		
		public static Potassium Sum(this System.Collections.Generic.IEnumerable<Potassium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Potassium x in source) ret += x.mValue;
			return new Potassium(ret);
		}
		
		public static Rubidium Sum(this System.Collections.Generic.IEnumerable<Rubidium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Rubidium x in source) ret += x.mValue;
			return new Rubidium(ret);
		}
		
		public static Selenate Sum(this System.Collections.Generic.IEnumerable<Selenate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Selenate x in source) ret += x.mValue;
			return new Selenate(ret);
		}
		
		public static Silver Sum(this System.Collections.Generic.IEnumerable<Silver> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Silver x in source) ret += x.mValue;
			return new Silver(ret);
		}
		
		public static Strontium Sum(this System.Collections.Generic.IEnumerable<Strontium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Strontium x in source) ret += x.mValue;
			return new Strontium(ret);
		}
		
		public static Sodium Sum(this System.Collections.Generic.IEnumerable<Sodium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Sodium x in source) ret += x.mValue;
			return new Sodium(ret);
		}
		
		public static TitaniumOxide Sum(this System.Collections.Generic.IEnumerable<TitaniumOxide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TitaniumOxide x in source) ret += x.mValue;
			return new TitaniumOxide(ret);
		}
		
		public static TotalIron Sum(this System.Collections.Generic.IEnumerable<TotalIron> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalIron x in source) ret += x.mValue;
			return new TotalIron(ret);
		}
		
		public static Vanadate Sum(this System.Collections.Generic.IEnumerable<Vanadate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Vanadate x in source) ret += x.mValue;
			return new Vanadate(ret);
		}
		
		public static Zinc Sum(this System.Collections.Generic.IEnumerable<Zinc> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Zinc x in source) ret += x.mValue;
			return new Zinc(ret);
		}
		
		public static Zirconium Sum(this System.Collections.Generic.IEnumerable<Zirconium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Zirconium x in source) ret += x.mValue;
			return new Zirconium(ret);
		}
		
		public static AA Sum(this System.Collections.Generic.IEnumerable<AA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AA x in source) ret += x.mValue;
			return new AA(ret);
		}
		
		public static AA_AMPS Sum(this System.Collections.Generic.IEnumerable<AA_AMPS> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AA_AMPS x in source) ret += x.mValue;
			return new AA_AMPS(ret);
		}
		
		public static AA_Telomer Sum(this System.Collections.Generic.IEnumerable<AA_Telomer> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AA_Telomer x in source) ret += x.mValue;
			return new AA_Telomer(ret);
		}
		
		public static Acetate Sum(this System.Collections.Generic.IEnumerable<Acetate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Acetate x in source) ret += x.mValue;
			return new Acetate(ret);
		}
		
		public static AMP Sum(this System.Collections.Generic.IEnumerable<AMP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AMP x in source) ret += x.mValue;
			return new AMP(ret);
		}
		
		public static ATMP Sum(this System.Collections.Generic.IEnumerable<ATMP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (ATMP x in source) ret += x.mValue;
			return new ATMP(ret);
		}
		
		public static BBT Sum(this System.Collections.Generic.IEnumerable<BBT> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (BBT x in source) ret += x.mValue;
			return new BBT(ret);
		}
		
		public static Bicarbonate Sum(this System.Collections.Generic.IEnumerable<Bicarbonate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Bicarbonate x in source) ret += x.mValue;
			return new Bicarbonate(ret);
		}
		
		public static Bromide Sum(this System.Collections.Generic.IEnumerable<Bromide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Bromide x in source) ret += x.mValue;
			return new Bromide(ret);
		}
		
		public static Butyrate Sum(this System.Collections.Generic.IEnumerable<Butyrate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Butyrate x in source) ret += x.mValue;
			return new Butyrate(ret);
		}
		
		public static Carbonate Sum(this System.Collections.Generic.IEnumerable<Carbonate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Carbonate x in source) ret += x.mValue;
			return new Carbonate(ret);
		}
		
		public static Citrate Sum(this System.Collections.Generic.IEnumerable<Citrate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Citrate x in source) ret += x.mValue;
			return new Citrate(ret);
		}
		
		public static Chlorate Sum(this System.Collections.Generic.IEnumerable<Chlorate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Chlorate x in source) ret += x.mValue;
			return new Chlorate(ret);
		}
		
		public static Chloride Sum(this System.Collections.Generic.IEnumerable<Chloride> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Chloride x in source) ret += x.mValue;
			return new Chloride(ret);
		}
		
		public static Chlorite Sum(this System.Collections.Generic.IEnumerable<Chlorite> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Chlorite x in source) ret += x.mValue;
			return new Chlorite(ret);
		}
		
		public static Cyanide Sum(this System.Collections.Generic.IEnumerable<Cyanide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Cyanide x in source) ret += x.mValue;
			return new Cyanide(ret);
		}
		
		public static EDTA Sum(this System.Collections.Generic.IEnumerable<EDTA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (EDTA x in source) ret += x.mValue;
			return new EDTA(ret);
		}
		
		public static Fluorescein Sum(this System.Collections.Generic.IEnumerable<Fluorescein> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Fluorescein x in source) ret += x.mValue;
			return new Fluorescein(ret);
		}
		
		public static Fluoride Sum(this System.Collections.Generic.IEnumerable<Fluoride> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Fluoride x in source) ret += x.mValue;
			return new Fluoride(ret);
		}
		
		public static Formate Sum(this System.Collections.Generic.IEnumerable<Formate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Formate x in source) ret += x.mValue;
			return new Formate(ret);
		}
		
		public static FreeBromine Sum(this System.Collections.Generic.IEnumerable<FreeBromine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (FreeBromine x in source) ret += x.mValue;
			return new FreeBromine(ret);
		}
		
		public static Glycolate Sum(this System.Collections.Generic.IEnumerable<Glycolate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Glycolate x in source) ret += x.mValue;
			return new Glycolate(ret);
		}
		
		public static HEDP Sum(this System.Collections.Generic.IEnumerable<HEDP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HEDP x in source) ret += x.mValue;
			return new HEDP(ret);
		}
		
		public static HexametaPO4 Sum(this System.Collections.Generic.IEnumerable<HexametaPO4> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HexametaPO4 x in source) ret += x.mValue;
			return new HexametaPO4(ret);
		}
		
		public static HMDTMP Sum(this System.Collections.Generic.IEnumerable<HMDTMP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HMDTMP x in source) ret += x.mValue;
			return new HMDTMP(ret);
		}
		
		public static HPA Sum(this System.Collections.Generic.IEnumerable<HPA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HPA x in source) ret += x.mValue;
			return new HPA(ret);
		}
		
		public static HPMA Sum(this System.Collections.Generic.IEnumerable<HPMA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HPMA x in source) ret += x.mValue;
			return new HPMA(ret);
		}
		
		public static Hydroxide Sum(this System.Collections.Generic.IEnumerable<Hydroxide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Hydroxide x in source) ret += x.mValue;
			return new Hydroxide(ret);
		}
		
		public static Hypochlorite Sum(this System.Collections.Generic.IEnumerable<Hypochlorite> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Hypochlorite x in source) ret += x.mValue;
			return new Hypochlorite(ret);
		}
		
		public static MAlkalinity Sum(this System.Collections.Generic.IEnumerable<MAlkalinity> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (MAlkalinity x in source) ret += x.mValue;
			return new MAlkalinity(ret);
		}
		
		public static MetaPO4 Sum(this System.Collections.Generic.IEnumerable<MetaPO4> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (MetaPO4 x in source) ret += x.mValue;
			return new MetaPO4(ret);
		}
		
		public static NDSA Sum(this System.Collections.Generic.IEnumerable<NDSA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (NDSA x in source) ret += x.mValue;
			return new NDSA(ret);
		}
		
		public static Nitrite Sum(this System.Collections.Generic.IEnumerable<Nitrite> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Nitrite x in source) ret += x.mValue;
			return new Nitrite(ret);
		}
		
		public static Nitrate Sum(this System.Collections.Generic.IEnumerable<Nitrate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Nitrate x in source) ret += x.mValue;
			return new Nitrate(ret);
		}
		
		public static OAlkalinity Sum(this System.Collections.Generic.IEnumerable<OAlkalinity> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (OAlkalinity x in source) ret += x.mValue;
			return new OAlkalinity(ret);
		}
		
		public static Orthophosphate Sum(this System.Collections.Generic.IEnumerable<Orthophosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Orthophosphate x in source) ret += x.mValue;
			return new Orthophosphate(ret);
		}
		
		public static Oxalate Sum(this System.Collections.Generic.IEnumerable<Oxalate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Oxalate x in source) ret += x.mValue;
			return new Oxalate(ret);
		}
		
		public static PAlkalinity Sum(this System.Collections.Generic.IEnumerable<PAlkalinity> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PAlkalinity x in source) ret += x.mValue;
			return new PAlkalinity(ret);
		}
		
		public static PAPEMP Sum(this System.Collections.Generic.IEnumerable<PAPEMP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PAPEMP x in source) ret += x.mValue;
			return new PAPEMP(ret);
		}
		
		public static PBTC Sum(this System.Collections.Generic.IEnumerable<PBTC> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PBTC x in source) ret += x.mValue;
			return new PBTC(ret);
		}
		
		public static Perchlorate Sum(this System.Collections.Generic.IEnumerable<Perchlorate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Perchlorate x in source) ret += x.mValue;
			return new Perchlorate(ret);
		}
		
		public static Permanganate Sum(this System.Collections.Generic.IEnumerable<Permanganate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Permanganate x in source) ret += x.mValue;
			return new Permanganate(ret);
		}
		
		public static Phosphite Sum(this System.Collections.Generic.IEnumerable<Phosphite> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Phosphite x in source) ret += x.mValue;
			return new Phosphite(ret);
		}
		
		public static PolyacrylicAcid Sum(this System.Collections.Generic.IEnumerable<PolyacrylicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PolyacrylicAcid x in source) ret += x.mValue;
			return new PolyacrylicAcid(ret);
		}
		
		public static PolyacrylicAcidQuad Sum(this System.Collections.Generic.IEnumerable<PolyacrylicAcidQuad> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PolyacrylicAcidQuad x in source) ret += x.mValue;
			return new PolyacrylicAcidQuad(ret);
		}
		
		public static PolymaleicAcid Sum(this System.Collections.Generic.IEnumerable<PolymaleicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PolymaleicAcid x in source) ret += x.mValue;
			return new PolymaleicAcid(ret);
		}
		
		public static Polyphosphate Sum(this System.Collections.Generic.IEnumerable<Polyphosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Polyphosphate x in source) ret += x.mValue;
			return new Polyphosphate(ret);
		}
		
		public static Propionate Sum(this System.Collections.Generic.IEnumerable<Propionate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Propionate x in source) ret += x.mValue;
			return new Propionate(ret);
		}
		
		public static PSO Sum(this System.Collections.Generic.IEnumerable<PSO> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PSO x in source) ret += x.mValue;
			return new PSO(ret);
		}
		
		public static PTSA Sum(this System.Collections.Generic.IEnumerable<PTSA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PTSA x in source) ret += x.mValue;
			return new PTSA(ret);
		}
		
		public static Pyrophosphate Sum(this System.Collections.Generic.IEnumerable<Pyrophosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Pyrophosphate x in source) ret += x.mValue;
			return new Pyrophosphate(ret);
		}
		
		public static Selenium Sum(this System.Collections.Generic.IEnumerable<Selenium> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Selenium x in source) ret += x.mValue;
			return new Selenium(ret);
		}
		
		public static Silica Sum(this System.Collections.Generic.IEnumerable<Silica> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Silica x in source) ret += x.mValue;
			return new Silica(ret);
		}
		
		public static Silicate Sum(this System.Collections.Generic.IEnumerable<Silicate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Silicate x in source) ret += x.mValue;
			return new Silicate(ret);
		}
		
		public static Sulfamate Sum(this System.Collections.Generic.IEnumerable<Sulfamate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Sulfamate x in source) ret += x.mValue;
			return new Sulfamate(ret);
		}
		
		public static Sulfate Sum(this System.Collections.Generic.IEnumerable<Sulfate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Sulfate x in source) ret += x.mValue;
			return new Sulfate(ret);
		}
		
		public static Sulfide Sum(this System.Collections.Generic.IEnumerable<Sulfide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Sulfide x in source) ret += x.mValue;
			return new Sulfide(ret);
		}
		
		public static Sulfite Sum(this System.Collections.Generic.IEnumerable<Sulfite> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Sulfite x in source) ret += x.mValue;
			return new Sulfite(ret);
		}
		
		public static TagHCP Sum(this System.Collections.Generic.IEnumerable<TagHCP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TagHCP x in source) ret += x.mValue;
			return new TagHCP(ret);
		}
		
		public static TagHSP1 Sum(this System.Collections.Generic.IEnumerable<TagHSP1> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TagHSP1 x in source) ret += x.mValue;
			return new TagHSP1(ret);
		}
		
		public static TagHSP2 Sum(this System.Collections.Generic.IEnumerable<TagHSP2> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TagHSP2 x in source) ret += x.mValue;
			return new TagHSP2(ret);
		}
		
		public static TEAP Sum(this System.Collections.Generic.IEnumerable<TEAP> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TEAP x in source) ret += x.mValue;
			return new TEAP(ret);
		}
		
		public static Thiocyanate Sum(this System.Collections.Generic.IEnumerable<Thiocyanate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Thiocyanate x in source) ret += x.mValue;
			return new Thiocyanate(ret);
		}
		
		public static Thiosulfate Sum(this System.Collections.Generic.IEnumerable<Thiosulfate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Thiosulfate x in source) ret += x.mValue;
			return new Thiosulfate(ret);
		}
		
		public static TotalCarbonate Sum(this System.Collections.Generic.IEnumerable<TotalCarbonate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalCarbonate x in source) ret += x.mValue;
			return new TotalCarbonate(ret);
		}
		
		public static UnspecifiedOrganicPhosphate Sum(this System.Collections.Generic.IEnumerable<UnspecifiedOrganicPhosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (UnspecifiedOrganicPhosphate x in source) ret += x.mValue;
			return new UnspecifiedOrganicPhosphate(ret);
		}
		
		public static DCCA Sum(this System.Collections.Generic.IEnumerable<DCCA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DCCA x in source) ret += x.mValue;
			return new DCCA(ret);
		}
		
		public static Ammonia Sum(this System.Collections.Generic.IEnumerable<Ammonia> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Ammonia x in source) ret += x.mValue;
			return new Ammonia(ret);
		}
		
		public static CarbonDioxide Sum(this System.Collections.Generic.IEnumerable<CarbonDioxide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (CarbonDioxide x in source) ret += x.mValue;
			return new CarbonDioxide(ret);
		}
		
		public static CHA Sum(this System.Collections.Generic.IEnumerable<CHA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (CHA x in source) ret += x.mValue;
			return new CHA(ret);
		}
		
		public static Chlorine Sum(this System.Collections.Generic.IEnumerable<Chlorine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Chlorine x in source) ret += x.mValue;
			return new Chlorine(ret);
		}
		
		public static ChlorineDioxide Sum(this System.Collections.Generic.IEnumerable<ChlorineDioxide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (ChlorineDioxide x in source) ret += x.mValue;
			return new ChlorineDioxide(ret);
		}
		
		public static DEA Sum(this System.Collections.Generic.IEnumerable<DEA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DEA x in source) ret += x.mValue;
			return new DEA(ret);
		}
		
		public static DEAE Sum(this System.Collections.Generic.IEnumerable<DEAE> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DEAE x in source) ret += x.mValue;
			return new DEAE(ret);
		}
		
		public static Dimethylamine Sum(this System.Collections.Generic.IEnumerable<Dimethylamine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Dimethylamine x in source) ret += x.mValue;
			return new Dimethylamine(ret);
		}
		
		public static DMAE Sum(this System.Collections.Generic.IEnumerable<DMAE> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DMAE x in source) ret += x.mValue;
			return new DMAE(ret);
		}
		
		public static HydrogenSulfide Sum(this System.Collections.Generic.IEnumerable<HydrogenSulfide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HydrogenSulfide x in source) ret += x.mValue;
			return new HydrogenSulfide(ret);
		}
		
		public static MEA Sum(this System.Collections.Generic.IEnumerable<MEA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (MEA x in source) ret += x.mValue;
			return new MEA(ret);
		}
		
		public static Methane Sum(this System.Collections.Generic.IEnumerable<Methane> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Methane x in source) ret += x.mValue;
			return new Methane(ret);
		}
		
		public static MOPA Sum(this System.Collections.Generic.IEnumerable<MOPA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (MOPA x in source) ret += x.mValue;
			return new MOPA(ret);
		}
		
		public static MORPH Sum(this System.Collections.Generic.IEnumerable<MORPH> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (MORPH x in source) ret += x.mValue;
			return new MORPH(ret);
		}
		
		public static Nitrogen Sum(this System.Collections.Generic.IEnumerable<Nitrogen> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Nitrogen x in source) ret += x.mValue;
			return new Nitrogen(ret);
		}
		
		public static Oxygen Sum(this System.Collections.Generic.IEnumerable<Oxygen> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Oxygen x in source) ret += x.mValue;
			return new Oxygen(ret);
		}
		
		public static AA_Amps_Mining Sum(this System.Collections.Generic.IEnumerable<AA_Amps_Mining> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AA_Amps_Mining x in source) ret += x.mValue;
			return new AA_Amps_Mining(ret);
		}
		
		public static AAEA Sum(this System.Collections.Generic.IEnumerable<AAEA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AAEA x in source) ret += x.mValue;
			return new AAEA(ret);
		}
		
		public static AA_PHO Sum(this System.Collections.Generic.IEnumerable<AA_PHO> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (AA_PHO x in source) ret += x.mValue;
			return new AA_PHO(ret);
		}
		
		public static BCDMH Sum(this System.Collections.Generic.IEnumerable<BCDMH> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (BCDMH x in source) ret += x.mValue;
			return new BCDMH(ret);
		}
		
		public static Benzimidazole Sum(this System.Collections.Generic.IEnumerable<Benzimidazole> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Benzimidazole x in source) ret += x.mValue;
			return new Benzimidazole(ret);
		}
		
		public static Benzotriazole Sum(this System.Collections.Generic.IEnumerable<Benzotriazole> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Benzotriazole x in source) ret += x.mValue;
			return new Benzotriazole(ret);
		}
		
		public static Bicine Sum(this System.Collections.Generic.IEnumerable<Bicine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Bicine x in source) ret += x.mValue;
			return new Bicine(ret);
		}
		
		public static Biodispersant Sum(this System.Collections.Generic.IEnumerable<Biodispersant> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Biodispersant x in source) ret += x.mValue;
			return new Biodispersant(ret);
		}
		
		public static BiologicalOxygenDemand5Day Sum(this System.Collections.Generic.IEnumerable<BiologicalOxygenDemand5Day> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (BiologicalOxygenDemand5Day x in source) ret += x.mValue;
			return new BiologicalOxygenDemand5Day(ret);
		}
		
		public static Bioreporter Sum(this System.Collections.Generic.IEnumerable<Bioreporter> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Bioreporter x in source) ret += x.mValue;
			return new Bioreporter(ret);
		}
		
		public static BoilerImpurities Sum(this System.Collections.Generic.IEnumerable<BoilerImpurities> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (BoilerImpurities x in source) ret += x.mValue;
			return new BoilerImpurities(ret);
		}
		
		public static Carbohydrazide Sum(this System.Collections.Generic.IEnumerable<Carbohydrazide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Carbohydrazide x in source) ret += x.mValue;
			return new Carbohydrazide(ret);
		}
		
		public static CarbonaceousBOD Sum(this System.Collections.Generic.IEnumerable<CarbonaceousBOD> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (CarbonaceousBOD x in source) ret += x.mValue;
			return new CarbonaceousBOD(ret);
		}
		
		public static ChemicalOxygenDemand Sum(this System.Collections.Generic.IEnumerable<ChemicalOxygenDemand> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (ChemicalOxygenDemand x in source) ret += x.mValue;
			return new ChemicalOxygenDemand(ret);
		}
		
		public static DBNPA Sum(this System.Collections.Generic.IEnumerable<DBNPA> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DBNPA x in source) ret += x.mValue;
			return new DBNPA(ret);
		}
		
		public static DissolvedOxygen Sum(this System.Collections.Generic.IEnumerable<DissolvedOxygen> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (DissolvedOxygen x in source) ret += x.mValue;
			return new DissolvedOxygen(ret);
		}
		
		public static Diethylenetriaminepenta Sum(this System.Collections.Generic.IEnumerable<Diethylenetriaminepenta> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Diethylenetriaminepenta x in source) ret += x.mValue;
			return new Diethylenetriaminepenta(ret);
		}
		
		public static Diethylhydroxylamine Sum(this System.Collections.Generic.IEnumerable<Diethylhydroxylamine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Diethylhydroxylamine x in source) ret += x.mValue;
			return new Diethylhydroxylamine(ret);
		}
		
		public static Dosage Sum(this System.Collections.Generic.IEnumerable<Dosage> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Dosage x in source) ret += x.mValue;
			return new Dosage(ret);
		}
		
		public static ErythorbicAcid Sum(this System.Collections.Generic.IEnumerable<ErythorbicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (ErythorbicAcid x in source) ret += x.mValue;
			return new ErythorbicAcid(ret);
		}
		
		public static Ethoduomeen Sum(this System.Collections.Generic.IEnumerable<Ethoduomeen> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Ethoduomeen x in source) ret += x.mValue;
			return new Ethoduomeen(ret);
		}
		
		public static FormicAcid Sum(this System.Collections.Generic.IEnumerable<FormicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (FormicAcid x in source) ret += x.mValue;
			return new FormicAcid(ret);
		}
		
		public static Gluconate Sum(this System.Collections.Generic.IEnumerable<Gluconate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Gluconate x in source) ret += x.mValue;
			return new Gluconate(ret);
		}
		
		public static GluconicAcid Sum(this System.Collections.Generic.IEnumerable<GluconicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (GluconicAcid x in source) ret += x.mValue;
			return new GluconicAcid(ret);
		}
		
		public static Glutaraldehyde Sum(this System.Collections.Generic.IEnumerable<Glutaraldehyde> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Glutaraldehyde x in source) ret += x.mValue;
			return new Glutaraldehyde(ret);
		}
		
		public static HAcAm90 Sum(this System.Collections.Generic.IEnumerable<HAcAm90> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HAcAm90 x in source) ret += x.mValue;
			return new HAcAm90(ret);
		}
		
		public static HAcSS90 Sum(this System.Collections.Generic.IEnumerable<HAcSS90> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HAcSS90 x in source) ret += x.mValue;
			return new HAcSS90(ret);
		}
		
		public static Hardness Sum(this System.Collections.Generic.IEnumerable<Hardness> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Hardness x in source) ret += x.mValue;
			return new Hardness(ret);
		}
		
		public static HeavyMetalBoiler Sum(this System.Collections.Generic.IEnumerable<HeavyMetalBoiler> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HeavyMetalBoiler x in source) ret += x.mValue;
			return new HeavyMetalBoiler(ret);
		}
		
		public static HSP1 Sum(this System.Collections.Generic.IEnumerable<HSP1> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HSP1 x in source) ret += x.mValue;
			return new HSP1(ret);
		}
		
		public static HSP2 Sum(this System.Collections.Generic.IEnumerable<HSP2> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HSP2 x in source) ret += x.mValue;
			return new HSP2(ret);
		}
		
		public static Hydrazine Sum(this System.Collections.Generic.IEnumerable<Hydrazine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Hydrazine x in source) ret += x.mValue;
			return new Hydrazine(ret);
		}
		
		public static HydrogenChloride Sum(this System.Collections.Generic.IEnumerable<HydrogenChloride> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HydrogenChloride x in source) ret += x.mValue;
			return new HydrogenChloride(ret);
		}
		
		public static HydrogenPeroxide Sum(this System.Collections.Generic.IEnumerable<HydrogenPeroxide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HydrogenPeroxide x in source) ret += x.mValue;
			return new HydrogenPeroxide(ret);
		}
		
		public static Hydroquinone Sum(this System.Collections.Generic.IEnumerable<Hydroquinone> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Hydroquinone x in source) ret += x.mValue;
			return new Hydroquinone(ret);
		}
		
		public static HydrogenSulfate Sum(this System.Collections.Generic.IEnumerable<HydrogenSulfate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (HydrogenSulfate x in source) ret += x.mValue;
			return new HydrogenSulfate(ret);
		}
		
		public static Isothiazolone Sum(this System.Collections.Generic.IEnumerable<Isothiazolone> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Isothiazolone x in source) ret += x.mValue;
			return new Isothiazolone(ret);
		}
		
		public static LignoDeSulph Sum(this System.Collections.Generic.IEnumerable<LignoDeSulph> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (LignoDeSulph x in source) ret += x.mValue;
			return new LignoDeSulph(ret);
		}
		
		public static Mercaptobenzothiazole Sum(this System.Collections.Generic.IEnumerable<Mercaptobenzothiazole> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Mercaptobenzothiazole x in source) ret += x.mValue;
			return new Mercaptobenzothiazole(ret);
		}
		
		public static MetyacrylicAcid Sum(this System.Collections.Generic.IEnumerable<MetyacrylicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (MetyacrylicAcid x in source) ret += x.mValue;
			return new MetyacrylicAcid(ret);
		}
		
		public static Molybdenum Sum(this System.Collections.Generic.IEnumerable<Molybdenum> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Molybdenum x in source) ret += x.mValue;
			return new Molybdenum(ret);
		}
		
		public static NaAcSS99 Sum(this System.Collections.Generic.IEnumerable<NaAcSS99> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (NaAcSS99 x in source) ret += x.mValue;
			return new NaAcSS99(ret);
		}
		
		public static Octadecylamine Sum(this System.Collections.Generic.IEnumerable<Octadecylamine> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Octadecylamine x in source) ret += x.mValue;
			return new Octadecylamine(ret);
		}
		
		public static Octylisothiazolone Sum(this System.Collections.Generic.IEnumerable<Octylisothiazolone> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Octylisothiazolone x in source) ret += x.mValue;
			return new Octylisothiazolone(ret);
		}
		
		public static Pac3Impurities Sum(this System.Collections.Generic.IEnumerable<Pac3Impurities> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Pac3Impurities x in source) ret += x.mValue;
			return new Pac3Impurities(ret);
		}
		
		public static PerformicAcid Sum(this System.Collections.Generic.IEnumerable<PerformicAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PerformicAcid x in source) ret += x.mValue;
			return new PerformicAcid(ret);
		}
		
		public static PeroxyaceticAcid Sum(this System.Collections.Generic.IEnumerable<PeroxyaceticAcid> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (PeroxyaceticAcid x in source) ret += x.mValue;
			return new PeroxyaceticAcid(ret);
		}
		
		public static Phosphorus Sum(this System.Collections.Generic.IEnumerable<Phosphorus> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Phosphorus x in source) ret += x.mValue;
			return new Phosphorus(ret);
		}
		
		public static SiO2Inhibitor_1 Sum(this System.Collections.Generic.IEnumerable<SiO2Inhibitor_1> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (SiO2Inhibitor_1 x in source) ret += x.mValue;
			return new SiO2Inhibitor_1(ret);
		}
		
		public static SiO2Inhibitor_2 Sum(this System.Collections.Generic.IEnumerable<SiO2Inhibitor_2> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (SiO2Inhibitor_2 x in source) ret += x.mValue;
			return new SiO2Inhibitor_2(ret);
		}
		
		public static Span60 Sum(this System.Collections.Generic.IEnumerable<Span60> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Span60 x in source) ret += x.mValue;
			return new Span60(ret);
		}
		
		public static SuspendedBOD Sum(this System.Collections.Generic.IEnumerable<SuspendedBOD> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (SuspendedBOD x in source) ret += x.mValue;
			return new SuspendedBOD(ret);
		}
		
		public static Tannin Sum(this System.Collections.Generic.IEnumerable<Tannin> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Tannin x in source) ret += x.mValue;
			return new Tannin(ret);
		}
		
		public static TBR_960 Sum(this System.Collections.Generic.IEnumerable<TBR_960> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TBR_960 x in source) ret += x.mValue;
			return new TBR_960(ret);
		}
		
		public static TBR_991 Sum(this System.Collections.Generic.IEnumerable<TBR_991> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TBR_991 x in source) ret += x.mValue;
			return new TBR_991(ret);
		}
		
		public static TKN Sum(this System.Collections.Generic.IEnumerable<TKN> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TKN x in source) ret += x.mValue;
			return new TKN(ret);
		}
		
		public static TotalDissolvedSolids Sum(this System.Collections.Generic.IEnumerable<TotalDissolvedSolids> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalDissolvedSolids x in source) ret += x.mValue;
			return new TotalDissolvedSolids(ret);
		}
		
		public static Tolyltriazole Sum(this System.Collections.Generic.IEnumerable<Tolyltriazole> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Tolyltriazole x in source) ret += x.mValue;
			return new Tolyltriazole(ret);
		}
		
		public static TotalInorganicPhosphate Sum(this System.Collections.Generic.IEnumerable<TotalInorganicPhosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalInorganicPhosphate x in source) ret += x.mValue;
			return new TotalInorganicPhosphate(ret);
		}
		
		public static TotalOrganicCarbon Sum(this System.Collections.Generic.IEnumerable<TotalOrganicCarbon> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalOrganicCarbon x in source) ret += x.mValue;
			return new TotalOrganicCarbon(ret);
		}
		
		public static TotalOrganicPhosphate Sum(this System.Collections.Generic.IEnumerable<TotalOrganicPhosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalOrganicPhosphate x in source) ret += x.mValue;
			return new TotalOrganicPhosphate(ret);
		}
		
		public static TotalPhosphate Sum(this System.Collections.Generic.IEnumerable<TotalPhosphate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalPhosphate x in source) ret += x.mValue;
			return new TotalPhosphate(ret);
		}
		
		public static TotalPhosphorus Sum(this System.Collections.Generic.IEnumerable<TotalPhosphorus> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalPhosphorus x in source) ret += x.mValue;
			return new TotalPhosphorus(ret);
		}
		
		public static TotalSolublePhosphorus Sum(this System.Collections.Generic.IEnumerable<TotalSolublePhosphorus> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalSolublePhosphorus x in source) ret += x.mValue;
			return new TotalSolublePhosphorus(ret);
		}
		
		public static Tracer Sum(this System.Collections.Generic.IEnumerable<Tracer> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Tracer x in source) ret += x.mValue;
			return new Tracer(ret);
		}
		
		public static TriazineMSCorrInh Sum(this System.Collections.Generic.IEnumerable<TriazineMSCorrInh> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TriazineMSCorrInh x in source) ret += x.mValue;
			return new TriazineMSCorrInh(ret);
		}
		
		public static Tween20 Sum(this System.Collections.Generic.IEnumerable<Tween20> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Tween20 x in source) ret += x.mValue;
			return new Tween20(ret);
		}
		
		public static Tween60 Sum(this System.Collections.Generic.IEnumerable<Tween60> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Tween60 x in source) ret += x.mValue;
			return new Tween60(ret);
		}
		
		public static WhiteRustInhibitor Sum(this System.Collections.Generic.IEnumerable<WhiteRustInhibitor> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (WhiteRustInhibitor x in source) ret += x.mValue;
			return new WhiteRustInhibitor(ret);
		}
		
		public static Bronopol Sum(this System.Collections.Generic.IEnumerable<Bronopol> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (Bronopol x in source) ret += x.mValue;
			return new Bronopol(ret);
		}
		
		public static CalciumCarbonate Sum(this System.Collections.Generic.IEnumerable<CalciumCarbonate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (CalciumCarbonate x in source) ret += x.mValue;
			return new CalciumCarbonate(ret);
		}
		
		public static FatsOilsGrease Sum(this System.Collections.Generic.IEnumerable<FatsOilsGrease> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (FatsOilsGrease x in source) ret += x.mValue;
			return new FatsOilsGrease(ret);
		}
		
		public static SodiumCarbonate Sum(this System.Collections.Generic.IEnumerable<SodiumCarbonate> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (SodiumCarbonate x in source) ret += x.mValue;
			return new SodiumCarbonate(ret);
		}
		
		public static SodiumHydroxide Sum(this System.Collections.Generic.IEnumerable<SodiumHydroxide> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (SodiumHydroxide x in source) ret += x.mValue;
			return new SodiumHydroxide(ret);
		}
		
		public static TotalSuspendedSolids Sum(this System.Collections.Generic.IEnumerable<TotalSuspendedSolids> source)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			
			double ret = 0.0;
			foreach (TotalSuspendedSolids x in source) ret += x.mValue;
			return new TotalSuspendedSolids(ret);
		}
	}
}
