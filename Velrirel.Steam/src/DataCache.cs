using System;

namespace Velrirel.Steam
{
   /// <summary>
   /// The DataCache returns data by Index.
   /// </summary>
   internal sealed class DataCache
   {
      // ----------------------------------------------------------------
      // Constants.
      private const string InvalidIndex = "DataCache data index is invalid: ";
      // ----------------------------------------------------------------
      private string m_Name;
      /// <summary>
      /// Defaults to 0.0 with no flag set; Make reads these fields without checking Known.Tau or
      /// Known.Pi.
      /// </summary>
      private double m_Tau;
      private double m_Pi;
      /// <summary>
      /// Each cached sum is valid only while its flag in Known is true.
      /// </summary>
      private double m_SumBase;
      private double m_SumPi;
      private double m_SumPi2;
      private double m_SumTau;
      private double m_SumTau2;
      private double m_SumPiTau;
      /// <summary>
      /// Upper bound of the tables, so Size is one more; it is -1 for empty tables.
      /// </summary>
      private int m_MaxIndex;

      // ----------------------------------------------------------------
      /// <summary>
      /// Structure of data.
      /// </summary>
      private struct RealData
      {
         public double N, I, J;
         public double NI, NJ;
         public double TauJ, TauJm1, TauJm2;
         public double PiI, PiIm1, PiIm2;

         /// <summary>
         /// Each make_ method writes into the struct it is called on, so Make calls it as
         /// Data[i].make_X() to change the array element itself; calling it on a copy would leave
         /// the cache unchanged.
         /// </summary>
         public void make_NI()
         {
            NI = N * I;
         }
         public void make_NJ()
         {
            NJ = N * J;
         }
         public void make_TauJ(double tau)
         {
            TauJ = Math.Pow(tau, J);
         }
         public void make_TauJm1(double tau)
         {
            TauJm1 = Math.Pow(tau, J - 1.0);
         }
         public void make_TauJm2(double tau)
         {
            TauJm2 = Math.Pow(tau, J - 2.0);
         }
         public void make_PiI(double Pi)
         {
            PiI = Math.Pow(Pi, I);
         }
         public void make_PiIm1(double Pi)
         {
            PiIm1 = Math.Pow(Pi, I - 1.0);
         }
         public void make_PiIm2(double Pi)
         {
            PiIm2 = Math.Pow(Pi, I - 2.0);
         }
      }
      /// <summary>
      /// Structure of known constants.
      /// </summary>
      private struct strcKnown
      {
         public bool NI, NJ, Tau, Pi;
         public bool TauJ, TauJm1, TauJm2;
         public bool PiI, PiIm1, PiIm2;
         /// <summary>
         /// A flag per cached value; all start false as the default of a struct field.
         /// </summary>
         public bool SumBase, SumPi, SumPi2, SumTau, SumTau2, SumPiTau;

         /// <summary>
         /// Every sum uses some power of Tau, so a new Tau invalidates all six sums as well as the
         /// Tau powers; NI and NJ are kept because they do not depend on Tau.
         /// </summary>
         public void ClearTau()
         {
            Tau = false;
            TauJ = false;
            TauJm1 = false;
            TauJm2 = false;
            SumBase = false;
            SumPi = false;
            SumPi2 = false;
            SumTau = false;
            SumTau2 = false;
            SumPiTau = false;
         }

         /// <summary>
         /// Same as ClearTau for the Pi side: every sum uses a power of Pi, so all sums are
         /// cleared.
         /// </summary>
         public void ClearPi()
         {
            Pi = false;
            PiI = false;
            PiIm1 = false;
            PiIm2 = false;
            SumBase = false;
            SumPi = false;
            SumPi2 = false;
            SumTau = false;
            SumTau2 = false;
            SumPiTau = false;
         }
      }
      private enum MakeWhat { NI, NJ, TauJ, TauJm1, TauJm2, 
                               PiI, PiIm1, PiIm2, 
                               SumBase, SumPi, SumPi2, SumTau, SumTau2, SumPiTau};
      /// <summary>
      /// Known is a plain mutable struct field, so Known.ClearTau() and the flag assignments change
      /// the field in place; making it readonly or a property would make those calls act on a copy.
      /// </summary>
      private RealData[] Data;
      private strcKnown Known;

      // ----------------------------------------------------------------
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="N">array of doubles.</param>
      /// <param name="I">array of doubles.</param>
      /// <param name="J">array of doubles.</param>
      internal DataCache(double[] N, double[] I, double[] J)
      {
         m_MaxIndex = N.GetUpperBound(0);
         Data = new RealData[m_MaxIndex + 1];

         for (int i = m_MaxIndex; i >= 0; i--)
         {
            Data[i].N = N[i];
            Data[i].I = I[i];
            Data[i].J = J[i];
         }

         Known.NI = false;
         Known.NJ = false;
         Make(MakeWhat.NI);
         Make(MakeWhat.NJ);
      }

      // ----------------------------------------------------------------
      /// <summary>
      /// Name of data cache.
      /// </summary>
      internal string Name 
      { 
         get { return this.m_Name; } 
         set { this.m_Name = value; } 
      }
      /// <summary>
      /// Tau.
      /// </summary>
      internal double Tau
      {
         set
         {
            // Setting the same value again keeps every cache. NaN never equals itself, so
            // assigning NaN always clears.
            if (this.m_Tau != value)
            {
               Known.ClearTau();
               this.m_Tau = value;
               Known.Tau = true;
            }
         }
         get { return m_Tau; }
      }
      /// <summary>
      /// Pi.
      /// </summary>
      internal double Pi
      {
         set
         {
            // For example, setting Pi from 0.5 to 0.6 clears the Pi powers and all sums, while Tau
            // powers stay cached.
            if (this.m_Pi != value)
            {
               Known.ClearPi();
               this.m_Pi = value;
               Known.Pi = true;
            }
         }
         get { return m_Pi; }
      }
      /// <summary>
      /// Array of doubles.
      /// </summary>
      [System.Runtime.CompilerServices.IndexerName("N")]
      internal double this[int Index] { get { return Data[Index].N; } }
      /// <summary>
      /// Return the raw exponents of a term; like the N indexer, they do no range check, so a bad
      /// index throws IndexOutOfRangeException.
      /// </summary>
      internal double I(int Index) { return Data[Index].I; }
      internal double J(int Index) { return Data[Index].J; }

      /// <summary>
      /// Size of arrays.
      /// </summary>
      internal int Size => m_MaxIndex + 1;

      /// <summary>
      /// Create data for current data cache.
      /// </summary>
      /// <param name="value"></param>
      private bool Make(MakeWhat value)
      {
         MakeWhat strOps = value;

         switch (strOps)
         {
            case MakeWhat.NI:
               // N*I.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  // The per-term loops run from the top index down; each row is independent, so
                  // the order does not change the result.
                  Data[i].make_NI();
               }
               Known.NI = true;
               break;
            case MakeWhat.NJ:
               // N*J.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_NJ();
               }
               Known.NJ = true;
               break;
            case MakeWhat.TauJ:
               // Tau^J.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_TauJ(m_Tau);
               }
               Known.TauJ = true;
               break;
            case MakeWhat.TauJm1:
               // Tau^J-1.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_TauJm1(m_Tau);
               }
               Known.TauJm1 = true;
               break;
            case MakeWhat.TauJm2:
               // Tau^J-2.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_TauJm2(m_Tau);
               }
               Known.TauJm2 = true;
               break;
            case MakeWhat.PiI:
               // Pi^I.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_PiI(m_Pi);
               }
               Known.PiI = true;
               break;
            case MakeWhat.PiIm1:
               // Pi^I-1.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_PiIm1(m_Pi);
               }
               Known.PiIm1 = true;
               break;
            case MakeWhat.PiIm2:
               // Pi^I-2.
               for (int i = m_MaxIndex; i >= 0; i--)
               {
                  Data[i].make_PiIm2(m_Pi);
               }
               Known.PiIm2 = true;
               break;
            // Each sum case first builds any power or product it needs whose flag is false, then
            // adds up the terms. With Tau or Pi at 0.0, Math.Pow with a negative exponent gives
            // infinity.
            case MakeWhat.SumBase:
               if (!Known.PiI)
               {
                  Make(MakeWhat.PiI);
               }
               if (!Known.TauJ)
               {
                  Make(MakeWhat.TauJ);
               }
               m_SumBase = 0.0;

               // foreach copies each struct row, which is enough here because the rows are only
               // read.
               foreach (RealData data in Data)
               {
                  m_SumBase += data.N * data.PiI * data.TauJ;
               }
               Known.SumBase = true;
               break;
            case MakeWhat.SumPi:
               if (!Known.NI)
               {
                  Make(MakeWhat.NI);
               }
               if (!Known.PiIm1)
               {
                  Make(MakeWhat.PiIm1);
               }
               if (!Known.TauJ)
               {
                  Make(MakeWhat.TauJ);
               }
               m_SumPi = 0.0;

               foreach (RealData data in Data)
               {
                  // Term of the first derivative in Pi. With N=2, I=3, J=-1, Pi=0.5, Tau=2: NI=6,
                  // PiIm1=0.25, TauJ=0.5, giving 0.75, which equals d/dPi of 2·Pi^3·Tau^-1.
                  m_SumPi += data.NI * data.PiIm1 * data.TauJ;
               }
               Known.SumPi = true;
               break;
            case MakeWhat.SumTau:
               if (!Known.NJ)
               {
                  Make(MakeWhat.NJ);
               }
               if (!Known.PiI)
               {
                  Make(MakeWhat.PiI);
               }
               if (!Known.TauJm1)
               {
                  Make(MakeWhat.TauJm1);
               }
               m_SumTau = 0.0;

               foreach (RealData data in Data)
               {
                  // First derivative in Tau: N·J·Pi^I·Tau^(J-1) for each term.
                  m_SumTau += data.NJ * data.PiI * data.TauJm1;
               }
               Known.SumTau = true;
               break;
            case MakeWhat.SumPi2:
               if (!Known.NI)
               {
                  Make(MakeWhat.NI);
               }
               if (!Known.PiIm2)
               {
                  Make(MakeWhat.PiIm2);
               }
               if (!Known.TauJ)
               {
                  Make(MakeWhat.TauJ);
               }
               m_SumPi2 = 0.0;

               foreach (RealData data in Data)
               {
                  m_SumPi2 += data.NI * (data.I - 1.0) * data.PiIm2 * data.TauJ;
               }
               Known.SumPi2 = true;
               break;

            case MakeWhat.SumTau2:
               if (!Known.NJ)
               {
                  Make(MakeWhat.NJ);
               }
               if (!Known.PiI)
               {
                  Make(MakeWhat.PiI);
               }
               if (!Known.TauJm2)
               {
                  Make(MakeWhat.TauJm2);
               }
               m_SumTau2 = 0.0;

               foreach (RealData data in Data)
               {
                  // Second derivative in Tau. With N=2, I=3, J=-1, Pi=0.5, Tau=2: NJ=-2, J-1=-2,
                  // PiI=0.125, TauJm2=0.125, giving 0.0625.
                  m_SumTau2 += data.NJ * (data.J - 1.0) * data.PiI * data.TauJm2;
               }
               Known.SumTau2 = true;
               break;
            case MakeWhat.SumPiTau:
               if (!Known.NI)
               {
                  Make(MakeWhat.NI);
               }
               if (!Known.PiIm1)
               {
                  Make(MakeWhat.PiIm1);
               }
               if (!Known.TauJm1)
               {
                  Make(MakeWhat.TauJm1);
               }
               m_SumPiTau = 0.0;

               foreach (RealData data in Data)
               {
                  // Mixed derivative: N·I·J·Pi^(I-1)·Tau^(J-1) for each term.
                  m_SumPiTau += data.NI * data.J * data.PiIm1 * data.TauJm1;
               }
               Known.SumPiTau = true;
               break;
         }

         // Every case ends here, so the result is always true.
         return true;
      }

      /// <summary>
      /// Get data.
      /// </summary>
      /// <param name="Index">Index in [0..Max].</param>
      internal double NI(int Index)
      {
         // Each getter follows the same pattern: rebuild the whole column if its flag is false,
         // then return one element without a range check.
         if (!Known.NI)
         {
            Make(MakeWhat.NI);
         }
         return Data[Index].NI;
      }
      internal double NJ(int Index)
      {
         if (!Known.NJ)
         {
            Make(MakeWhat.NJ);
         }
         return Data[Index].NJ;
      }
      internal double TauJ(int Index)
      {
         if (!Known.TauJ)
         {
            Make(MakeWhat.TauJ);
         }
         return Data[Index].TauJ;
      }
      internal double TauJm1(int Index)
      {
         if (!Known.TauJm1)
         {
            Make(MakeWhat.TauJm1);
         }
         return Data[Index].TauJm1;
      }
      internal double TauJm2(int Index)
      {
         if (!Known.TauJm2)
         {
            Make(MakeWhat.TauJm2);
         }
         return Data[Index].TauJm2;
      }
      internal double PiI(int Index)
      {
         if (!Known.PiI)
         {
            Make(MakeWhat.PiI);
         }
         return Data[Index].PiI;
      }
      internal double PiIm1(int Index)
      {
         if (!Known.PiIm1)
         {
            Make(MakeWhat.PiIm1);
         }
         return Data[Index].PiIm1;
      }
      internal double PiIm2(int Index)
      {
         if (!Known.PiIm2)
         {
            Make(MakeWhat.PiIm2);
         }
         return Data[Index].PiIm2;
      }

      /// <summary>
      /// Each sum getter returns the cached total, recomputing it first only after Tau or Pi
      /// changed or on first use.
      /// </summary>
      internal double SumBase()
      {
         if (!Known.SumBase)
         {
            Make(MakeWhat.SumBase);
         }
         return this.m_SumBase;
      }
      internal double SumPi()
      {
         if (!Known.SumPi)
         {
            Make(MakeWhat.SumPi);
         }
         return this.m_SumPi;
      }
      internal double SumPi2()
      {
         if (!Known.SumPi2)
         {
            Make(MakeWhat.SumPi2);
         }
         return this.m_SumPi2;
      }
      internal double SumTau()
      {
         if (!Known.SumTau)
         {
            Make(MakeWhat.SumTau);
         }
         return this.m_SumTau;
      }
      internal double SumTau2()
      {
         if (!Known.SumTau2)
         {
            Make(MakeWhat.SumTau2);
         }
         return this.m_SumTau2;
      }
      internal double SumPiTau()
      {
         if (!Known.SumPiTau)
         {
            Make(MakeWhat.SumPiTau);
         }
         return this.m_SumPiTau;
      }
   } // Class DataCache
} // Namespace
