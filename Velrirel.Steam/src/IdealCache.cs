/*
 * Caches per-term values and sums for a series of terms, each with a coefficient N and an exponent
 * J, evaluated at the inputs Tau and Pi. Each cached quantity has a flag in Known. A public
 * accessor builds its value through Make only when that flag is false. Setting Tau or Pi clears
 * only the flags that depend on that input, so the other cached results survive. Make resolves
 * dependencies itself, so accessors can be called in any order.
 */
using System;

namespace Velrirel.Steam
{
	internal sealed class IdealCache
	{
		private const string InvalidIndex = "DataCache data index is invalid: ";
		private string m_Name;
		private double m_Tau;
		private double m_Pi;
		private double m_SumBase;
		private double m_SumPi;
		private double m_SumPi2;
		private double m_SumTau;
		private double m_SumTau2;
		private double m_LogPi;
		private int m_MaxIndex;
		/// <summary>
		/// One entry per term, sized from N in the constructor. It holds the inputs N and J plus
		/// the cached powers of Tau.
		/// </summary>
		private IdealCache.IdealData[] Data;
		/// <summary>
		/// Validity flags. A cached field may be read only while its flag is true.
		/// </summary>
		private IdealCache.strcKnown Known;
		private struct IdealData
		{
			public double N;
			public double J;
			public double NJ;
			public double TauJ;
			public double TauJm1;
			public double TauJm2;
			/// <summary>
			/// The make_* methods write into the struct they are called on. Callers must invoke
			/// them through the array element, because calling them on a copied local would discard
			/// the result.
			/// </summary>
			public void make_NJ()
			{
				this.NJ = this.N * this.J;
			}
			public void make_TauJ(double tau)
			{
				this.TauJ = Math.Pow(tau, this.J);
			}
			public void make_TauJm1(double tau)
			{
				this.TauJm1 = Math.Pow(tau, this.J - 1.0);
			}
			public void make_TauJm2(double tau)
			{
				this.TauJm2 = Math.Pow(tau, this.J - 2.0);
			}
		}
		private struct strcKnown
		{
			public bool NJ;
			public bool Tau;
			public bool Pi;
			public bool SumPi;
			public bool SumPi2;
			public bool TauJ;
			public bool TauJm1;
			public bool TauJm2;
			public bool SumBase;
			public bool SumTau;
			public bool SumTau2;
			public bool LogPi;
			/// <summary>
			/// SumBase is cleared here and in ClearPi because it combines TauJ with LogPi.
			/// </summary>
			public void ClearTau()
			{
				this.Tau = false;
				this.TauJ = false;
				this.TauJm1 = false;
				this.TauJm2 = false;
				this.SumBase = false;
				this.SumTau = false;
				this.SumTau2 = false;
			}
			/// <summary>
			/// NJ and the Tau powers are left intact because they do not depend on Pi.
			/// </summary>
			public void ClearPi()
			{
				this.Pi = false;
				this.LogPi = false;
				this.SumPi = false;
				this.SumPi2 = false;
				this.SumBase = false;
			}
		}
		private enum MakeWhat
		{
			NJ,
			TauJ,
			TauJm1,
			TauJm2,
			SumBase,
			SumTau,
			SumTau2,
			SumPi,
			SumPi2,
			LogPi
		}
		/// <summary>
		/// J is read at every index of N, so it needs at least as many elements. An empty N gives
		/// an upper bound of -1, which leaves Data empty and makes every sum 0.0, apart from the
		/// LogPi term in SumBase.
		/// </summary>
		internal IdealCache(double[] N, double[] J)
		{
			this.m_MaxIndex = N.GetUpperBound(0);
			this.Data = new IdealCache.IdealData[checked(this.m_MaxIndex + 1)];
			int num = this.m_MaxIndex;
			for (int i = 0; i <= num; i = checked(i + 1))
			{
				this.Data[i].N = N[i];
				this.Data[i].J = J[i];
			}
			this.Known.NJ = false;
			// NJ depends only on the constructor inputs, so it is built once here and no setter
			// ever clears it.
			this.Make(IdealCache.MakeWhat.NJ);
		}
		internal string Name
		{
			get
			{
				return this.m_Name;
			}
			set
			{
				this.m_Name = value;
			}
		}
		internal double Tau
		{
			get
			{
				return this.m_Tau;
			}
			set
			{
				// Assigning an equal value keeps every cache. Because m_Tau starts at 0.0, a first
				// assignment of 0.0 also leaves Known.Tau false.
				if (this.m_Tau != value)
				{
					this.Known.ClearTau();
					this.m_Tau = value;
					this.Known.Tau = true;
				}
			}
		}
		internal double Pi
		{
			get
			{
				return this.m_Pi;
			}
			set
			{
				if (this.m_Pi != value)
				{
					this.Known.ClearPi();
					this.m_Pi = value;
					this.Known.Pi = true;
				}
			}
		}
		/// <summary>
		/// The IndexerName attribute gives the indexer the member name N, so this[i] returns term
		/// i's coefficient.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("N")]
		internal double this[int Index]
		{
			get
			{
				return this.Data[Index].N;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal double get_J(int Index)
		{
			return this.Data[Index].J;
		}
		internal int Size
		{
			get
			{
				return checked(this.m_MaxIndex + 1);
			}
		}
		/// <summary>
		/// Always returns true.
		/// </summary>
		private bool Make(IdealCache.MakeWhat value)
		{
			switch (value)
			{
			case IdealCache.MakeWhat.NJ:
			{
				int num = this.m_MaxIndex;
				for (int i = 0; i <= num; i = checked(i + 1))
				{
					this.Data[i].make_NJ();
				}
				this.Known.NJ = true;
				break;
			}
			case IdealCache.MakeWhat.TauJ:
			{
				int num2 = this.m_MaxIndex;
				for (int i = 0; i <= num2; i = checked(i + 1))
				{
					this.Data[i].make_TauJ(this.m_Tau);
				}
				this.Known.TauJ = true;
				break;
			}
			case IdealCache.MakeWhat.TauJm1:
			{
				int num3 = this.m_MaxIndex;
				for (int i = 0; i <= num3; i = checked(i + 1))
				{
					this.Data[i].make_TauJm1(this.m_Tau);
				}
				this.Known.TauJm1 = true;
				break;
			}
			case IdealCache.MakeWhat.TauJm2:
			{
				int num4 = this.m_MaxIndex;
				for (int i = 0; i <= num4; i = checked(i + 1))
				{
					this.Data[i].make_TauJm2(this.m_Tau);
				}
				this.Known.TauJm2 = true;
				break;
			}
			// SumBase is the sum of N*Tau^J plus ln(Pi). For a single term with N=2, J=3 and
			// Tau=0.5 this gives 2*0.125 = 0.25, then ln(Pi) is added.
			case IdealCache.MakeWhat.SumBase:
			{
				if (!this.Known.LogPi)
				{
					this.Make(IdealCache.MakeWhat.LogPi);
				}
				if (!this.Known.TauJ)
				{
					this.Make(IdealCache.MakeWhat.TauJ);
				}
				this.m_SumBase = 0.0;
				IdealCache.IdealData[] data = this.Data;
				// Reading a copy is enough here because the loop does not modify the terms.
				for (int i = 0; i < data.Length; i = checked(i + 1))
				{
					IdealCache.IdealData idealData = data[i];
					this.m_SumBase += idealData.N * idealData.TauJ;
				}
				this.m_SumBase += this.m_LogPi;
				this.Known.SumBase = true;
				break;
			}
			// SumTau is the sum of N*J*Tau^(J-1).
			case IdealCache.MakeWhat.SumTau:
			{
				if (!this.Known.NJ)
				{
					this.Make(IdealCache.MakeWhat.NJ);
				}
				if (!this.Known.TauJm1)
				{
					this.Make(IdealCache.MakeWhat.TauJm1);
				}
				this.m_SumTau = 0.0;
				IdealCache.IdealData[] data = this.Data;
				for (int i = 0; i < data.Length; i = checked(i + 1))
				{
					IdealCache.IdealData idealData2 = data[i];
					this.m_SumTau += idealData2.NJ * idealData2.TauJm1;
				}
				this.Known.SumTau = true;
				break;
			}
			case IdealCache.MakeWhat.SumTau2:
			{
				if (!this.Known.NJ)
				{
					this.Make(IdealCache.MakeWhat.NJ);
				}
				if (!this.Known.TauJm2)
				{
					this.Make(IdealCache.MakeWhat.TauJm2);
				}
				this.m_SumTau2 = 0.0;
				IdealCache.IdealData[] data = this.Data;
				for (int i = 0; i < data.Length; i = checked(i + 1))
				{
					IdealCache.IdealData idealData3 = data[i];
					// For N=2, J=3 and Tau=0.5 the term is NJ=6, times (J-1)=2, times Tau^1=0.5,
					// which gives 6.
					this.m_SumTau2 += idealData3.NJ * (idealData3.J - 1.0) * idealData3.TauJm2;
				}
				this.Known.SumTau2 = true;
				break;
			}
			case IdealCache.MakeWhat.SumPi:
				// Double division, so a Pi of 0.0 yields infinity rather than throwing.
				this.m_SumPi = 1.0 / this.m_Pi;
				this.Known.SumPi = true;
				break;
			case IdealCache.MakeWhat.SumPi2:
				this.m_SumPi2 = -1.0 / Math.Pow(this.m_Pi, 2.0);
				this.Known.SumPi2 = true;
				break;
			case IdealCache.MakeWhat.LogPi:
				// Math.Log returns -Infinity for 0 and NaN for a negative Pi.
				this.m_LogPi = Math.Log(this.m_Pi);
				this.Known.LogPi = true;
				break;
			}
			return true;
		}
		/// <summary>
		/// Index is not range-checked here. The array access throws IndexOutOfRangeException for a
		/// bad index.
		/// </summary>
		internal double NJ(int Index)
		{
			if (!this.Known.NJ)
			{
				this.Make(IdealCache.MakeWhat.NJ);
			}
			return this.Data[Index].NJ;
		}
		internal double TauJ(int Index)
		{
			if (!this.Known.TauJ)
			{
				this.Make(IdealCache.MakeWhat.TauJ);
			}
			return this.Data[Index].TauJ;
		}
		internal double TauJm1(int Index)
		{
			if (!this.Known.TauJm1)
			{
				this.Make(IdealCache.MakeWhat.TauJm1);
			}
			return this.Data[Index].TauJm1;
		}
		internal double TauJm2(int Index)
		{
			if (!this.Known.TauJm2)
			{
				this.Make(IdealCache.MakeWhat.TauJm2);
			}
			return this.Data[Index].TauJm2;
		}
		/// <summary>
		/// This call can trigger up to two nested Makes, for LogPi and TauJ, before the sum itself
		/// is computed.
		/// </summary>
		internal double SumBase()
		{
			if (!this.Known.SumBase)
			{
				this.Make(IdealCache.MakeWhat.SumBase);
			}
			return this.m_SumBase;
		}
		internal double SumPi()
		{
			if (!this.Known.SumPi)
			{
				this.Make(IdealCache.MakeWhat.SumPi);
			}
			return this.m_SumPi;
		}
		internal double SumPi2()
		{
			if (!this.Known.SumPi2)
			{
				this.Make(IdealCache.MakeWhat.SumPi2);
			}
			return this.m_SumPi2;
		}
		internal double SumTau()
		{
			if (!this.Known.SumTau)
			{
				this.Make(IdealCache.MakeWhat.SumTau);
			}
			return this.m_SumTau;
		}
		internal double SumTau2()
		{
			if (!this.Known.SumTau2)
			{
				this.Make(IdealCache.MakeWhat.SumTau2);
			}
			return this.m_SumTau2;
		}
		/// <summary>
		/// Returns the constant 0.0 and reads no cached state.
		/// </summary>
		internal double SumPiTau()
		{
			return 0.0;
		}
	}
}
