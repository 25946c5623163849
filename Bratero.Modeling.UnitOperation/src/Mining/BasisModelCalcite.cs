/*
 * Estimates a calcite inhibitor base dose from a saturation ratio (SR) and a residence time in
 * seconds, both fixed at construction. Dosage picks a regime by comparing SR with 150 and tau with
 * 1800 and 3600. Each regime reads one or more points from CalculateDosepAA, a piecewise fit over
 * (sr, tau), and then interpolates, extends or scales those points.
 */
using System;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Mining
{
  public class BasisModelCalcite
  {
    private double mSR;
    private double mTAU;

    public BasisModelCalcite(double saturationRatio, double residenceTimeSeconds)
    {
      this.mSR = saturationRatio;
      this.mTAU = residenceTimeSeconds;
    }

    public double Dosage()
    {
      // The regime blocks run in order, and a later match replaces num1, so a tau above 3600
      // overwrites whatever the SR-below-150 block set.
      double num1 = 0.0;
      if (this.mSR < 150.0)
      {
        double num2 = this.CalculateDosepAA(150.0, this.mTAU);
        // num3 is the SR at which the dose reaches zero, and the SR-150 dose is scaled linearly
        // down to it. At tau 1800, num3 is 45.923, so SR 98 gets about half the SR-150 dose.
        double num3 = -0.0219 * this.mTAU + 85.343;
        num1 = (num2 * (this.mSR - num3)) / (150.0 - num3);
        if (num1 < 0.0)
          num1 = 0.0;
      }
      if (this.mSR >= 150.0 && this.mTAU >= 1800.0 && this.mTAU <= 3600.0)
      {
        double num2 = this.CalculateDosepAA(this.mSR, 1800.0);
        double num3 = this.CalculateDosepAA(this.mSR, 3600.0);
        // This is linear in tau between the fits at 1800 and 3600 s, so tau 2700 gives the
        // midpoint.
        num1 = num2 + (num3 - num2) * (this.mTAU - 1800.0) / 1800.0;
      }
      if (this.mSR >= 150.0 && this.mTAU < 1800.0)
        num1 = this.CalculateDosepAA(this.mSR, this.mTAU);
      if (this.mTAU > 3600.0)
      {
        double num2 = this.CalculateDosepAA(this.mSR, 1800.0);
        double num3 = 0.0;
        if (this.mSR < 150.0)
        {
          double num4 = this.CalculateDosepAA(150.0, 1800.0);
          double num5 = 0.0035595700000000006;
          // Beyond 1800 s the SR-150 dose grows by a fixed amount per extra minute. It is then
          // scaled by SR as in the first block, with the zero point clamped at 0.
          num1 = num4 + (this.mTAU - 1800.0) / 60.0 * num5;
          double num6 = -0.0219 * this.mTAU + 85.343;
          if (num6 < 0.0)
            num6 = 0.0;
          num1 = (num1 * Math.Max(0.0, this.mSR - num6)) / (150.0 - num6);
        }
        else
        {
          // This sets the per-minute growth slope for each SR band, and above 325 the slope is a
          // constant.
          if (this.mSR >= 150.0 && this.mSR <= 270.0)
            num3 = 6.37962E-05 * this.mSR - 0.00600986;
          if (this.mSR > 270.0 && this.mSR <= 325.0)
            num3 = (2.52229E-06 * this.mSR - 0.000619745) * this.mSR - 0.00600986;
          if (this.mSR > 325.0)
            num3 = 0.058989896250000014;
          num1 = num2 + (this.mTAU - 1800.0) / 60.0 * num3;
        }
      }
      return num1;
    }

    /// <summary>
    /// Evaluates three fitted surfaces (a quadratic, the exponential of a polynomial, and another
    /// quadratic) and chooses one by region. The region checks run in order, and later matches
    /// overwrite earlier ones.
    /// </summary>
    internal double CalculateDosepAA(double sr, double tau)
    {
      double num1 = 0.0;
      List<double> dosepA1 = new List<double>();
      dosepA1.Add(-0.039876999999999999);
      dosepA1.Add(-0.0034376900000000001);
      dosepA1.Add(0.00038571200000000001);
      dosepA1.Add(2.4621500000000001E-05);
      dosepA1.Add(-8.9977099999999995E-08);
      dosepA1.Add(1.06327E-06);
      double num5 = dosepA1[0] + dosepA1[1] * sr + dosepA1[2] * tau + dosepA1[3] * sr * sr + dosepA1[4] * tau * tau + dosepA1[5] * sr * tau;
      List<double> dosepA2 = new List<double>();
      dosepA2.Add(-9.8260500000000008);
      dosepA2.Add(0.032800999999999999);
      dosepA2.Add(0.0018160699999999999);
      dosepA2.Add(-3.27587E-07);
      double num6 = Math.Exp(dosepA2[0] + dosepA2[1] * sr + dosepA2[2] * tau + dosepA2[3] * tau * tau);
      List<double> dosepA3 = new List<double>();
      dosepA3.Add(-272.73655999999999);
      dosepA3.Add(0.80983000000000003);
      dosepA3.Add(0.024551999999999999);
      dosepA3.Add(-4.4475600000000003E-06);
      double num7 = dosepA3[0] + dosepA3[1] * sr + dosepA3[2] * tau + dosepA3[3] * tau * tau;
      // This boundary SR falls with log tau and is about 279.9 at tau 540.
      double num8 = -17.290 * Math.Log(tau) + 388.69;
      if (tau <= 540.0 && sr <= num8)
        num1 = num5;
      if (tau >= 540.0 && tau < 720.0 && sr <= 280.0)
        num1 = num5;
      if (tau >= 720.0 && sr < 275.0)
        num1 = num5;
      if (tau >= 840.0 && sr <= 90.0)
        num1 = num5;
      // In this blend band the weight on the quadratic falls from 0.5 at SR 275 to 0 at SR 290. SR
      // 282.5 gives 0.25 of the quadratic plus 0.75 of the exponential.
      if (tau >= 720.0 && sr >= 275.0 && sr <= 290.0)
      {
        double num9 = 0.5 * (290.0 - sr) / 15.0;
        double num10 = 1.0 - num9;
        num1 = num9 * num5 + num10 * num6;
      }
      // This second boundary falls linearly with tau and is 329.98 at tau 600.
      double num11 = -0.0167 * tau + 340.0;
      if (sr > 290.0 && sr < num11 && tau < 840.0 && sr > num8)
        num1 = num6;
      if (tau < 720.0 && sr <= 290.0 && sr >= num8)
        num1 = num6;
      if (tau >= 840.0 && sr < 327.0 && sr > 290.0)
        num1 = num6;
      if (sr >= num11 && sr >= 327.0)
        num1 = num7;
      // A point that matches no region keeps 0, and this floor raises it to 0.1.
      if (num1 < 0.10000000000000001)
        num1 = 0.10000000000000001;
      return num1;
    }
  }
}
