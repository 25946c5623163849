using System;
using System.Collections;
using System.Collections.Generic;
using ExceptionResourceManager = Velrirel.Properties.Resources;
namespace Velrirel.Numerics.SI
{
    /// <summary>
    /// 物理量のシーケンスに対する集計操作を行う拡張メソッドを提供するクラスです。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
    public static class IEnumerableExt
    {
        /// <summary>
        /// IEnumerableの中に格納されている、AccelerationのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したAccelerationのシーケンス。</param>
        public static Acceleration Sum(
            this System.Collections.Generic.IEnumerable<Acceleration> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Acceleration t in source)
            {
                acc += t.mValue;
            }
            return new Acceleration(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AccelerationのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したAccelerationのシーケンス。</param>
        public static Acceleration Mean(
            this System.Collections.Generic.IEnumerable<Acceleration> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Acceleration t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Acceleration(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AreaのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したAreaのシーケンス。</param>
        public static Area Sum(
            this System.Collections.Generic.IEnumerable<Area> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Area t in source)
            {
                acc += t.mValue;
            }
            return new Area(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AreaのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したAreaのシーケンス。</param>
        public static Area Mean(
            this System.Collections.Generic.IEnumerable<Area> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Area t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Area(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AvailableEnergyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したAvailableEnergyのシーケンス。</param>
        public static AvailableEnergy Sum(
            this System.Collections.Generic.IEnumerable<AvailableEnergy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (AvailableEnergy t in source)
            {
                acc += t.mValue;
            }
            return new AvailableEnergy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AvailableEnergyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したAvailableEnergyのシーケンス。</param>
        public static AvailableEnergy Mean(
            this System.Collections.Generic.IEnumerable<AvailableEnergy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (AvailableEnergy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new AvailableEnergy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ChemicalAmountのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したChemicalAmountのシーケンス。</param>
        public static ChemicalAmount Sum(
            this System.Collections.Generic.IEnumerable<ChemicalAmount> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ChemicalAmount t in source)
            {
                acc += t.mValue;
            }
            return new ChemicalAmount(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ChemicalAmountのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したChemicalAmountのシーケンス。</param>
        public static ChemicalAmount Mean(
            this System.Collections.Generic.IEnumerable<ChemicalAmount> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ChemicalAmount t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ChemicalAmount(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ConductivityElectrolyticのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したConductivityElectrolyticのシーケンス。</param>
        public static ConductivityElectrolytic Sum(
            this System.Collections.Generic.IEnumerable<ConductivityElectrolytic> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ConductivityElectrolytic t in source)
            {
                acc += t.mValue;
            }
            return new ConductivityElectrolytic(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ConductivityElectrolyticのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したConductivityElectrolyticのシーケンス。</param>
        public static ConductivityElectrolytic Mean(
            this System.Collections.Generic.IEnumerable<ConductivityElectrolytic> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ConductivityElectrolytic t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ConductivityElectrolytic(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、DensityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したDensityのシーケンス。</param>
        public static Density Sum(
            this System.Collections.Generic.IEnumerable<Density> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Density t in source)
            {
                acc += t.mValue;
            }
            return new Density(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、DensityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したDensityのシーケンス。</param>
        public static Density Mean(
            this System.Collections.Generic.IEnumerable<Density> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Density t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Density(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EfficiencyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したEfficiencyのシーケンス。</param>
        public static Efficiency Sum(
            this System.Collections.Generic.IEnumerable<Efficiency> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Efficiency t in source)
            {
                acc += t.mValue;
            }
            return new Efficiency(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EfficiencyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したEfficiencyのシーケンス。</param>
        public static Efficiency Mean(
            this System.Collections.Generic.IEnumerable<Efficiency> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Efficiency t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Efficiency(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ElectricCurrentのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したElectricCurrentのシーケンス。</param>
        public static ElectricCurrent Sum(
            this System.Collections.Generic.IEnumerable<ElectricCurrent> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ElectricCurrent t in source)
            {
                acc += t.mValue;
            }
            return new ElectricCurrent(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ElectricCurrentのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したElectricCurrentのシーケンス。</param>
        public static ElectricCurrent Mean(
            this System.Collections.Generic.IEnumerable<ElectricCurrent> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ElectricCurrent t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ElectricCurrent(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ElectricPotentialDifferenceのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したElectricPotentialDifferenceのシーケンス。</param>
        public static ElectricPotentialDifference Sum(
            this System.Collections.Generic.IEnumerable<ElectricPotentialDifference> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ElectricPotentialDifference t in source)
            {
                acc += t.mValue;
            }
            return new ElectricPotentialDifference(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ElectricPotentialDifferenceのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したElectricPotentialDifferenceのシーケンス。</param>
        public static ElectricPotentialDifference Mean(
            this System.Collections.Generic.IEnumerable<ElectricPotentialDifference> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ElectricPotentialDifference t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ElectricPotentialDifference(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EmissionFactorのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したEmissionFactorのシーケンス。</param>
        public static EmissionFactor Sum(
            this System.Collections.Generic.IEnumerable<EmissionFactor> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (EmissionFactor t in source)
            {
                acc += t.mValue;
            }
            return new EmissionFactor(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EmissionFactorのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したEmissionFactorのシーケンス。</param>
        public static EmissionFactor Mean(
            this System.Collections.Generic.IEnumerable<EmissionFactor> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (EmissionFactor t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new EmissionFactor(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EnergyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したEnergyのシーケンス。</param>
        public static Energy Sum(
            this System.Collections.Generic.IEnumerable<Energy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Energy t in source)
            {
                acc += t.mValue;
            }
            return new Energy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EnergyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したEnergyのシーケンス。</param>
        public static Energy Mean(
            this System.Collections.Generic.IEnumerable<Energy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Energy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Energy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EnergyDensityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したEnergyDensityのシーケンス。</param>
        public static EnergyDensity Sum(
            this System.Collections.Generic.IEnumerable<EnergyDensity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (EnergyDensity t in source)
            {
                acc += t.mValue;
            }
            return new EnergyDensity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EnergyDensityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したEnergyDensityのシーケンス。</param>
        public static EnergyDensity Mean(
            this System.Collections.Generic.IEnumerable<EnergyDensity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (EnergyDensity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new EnergyDensity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、FrequencyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したFrequencyのシーケンス。</param>
        public static Frequency Sum(
            this System.Collections.Generic.IEnumerable<Frequency> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Frequency t in source)
            {
                acc += t.mValue;
            }
            return new Frequency(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、FrequencyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したFrequencyのシーケンス。</param>
        public static Frequency Mean(
            this System.Collections.Generic.IEnumerable<Frequency> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Frequency t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Frequency(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EntropyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したEntropyのシーケンス。</param>
        public static Entropy Sum(
            this System.Collections.Generic.IEnumerable<Entropy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Entropy t in source)
            {
                acc += t.mValue;
            }
            return new Entropy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、EntropyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したEntropyのシーケンス。</param>
        public static Entropy Mean(
            this System.Collections.Generic.IEnumerable<Entropy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Entropy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Entropy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ForceのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したForceのシーケンス。</param>
        public static Force Sum(
            this System.Collections.Generic.IEnumerable<Force> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Force t in source)
            {
                acc += t.mValue;
            }
            return new Force(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ForceのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したForceのシーケンス。</param>
        public static Force Mean(
            this System.Collections.Generic.IEnumerable<Force> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Force t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Force(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、FoulingRateのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したFoulingRateのシーケンス。</param>
        public static FoulingRate Sum(
            this System.Collections.Generic.IEnumerable<FoulingRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (FoulingRate t in source)
            {
                acc += t.mValue;
            }
            return new FoulingRate(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、FoulingRateのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したFoulingRateのシーケンス。</param>
        public static FoulingRate Mean(
            this System.Collections.Generic.IEnumerable<FoulingRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (FoulingRate t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new FoulingRate(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、HeatDensityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したHeatDensityのシーケンス。</param>
        public static HeatDensity Sum(
            this System.Collections.Generic.IEnumerable<HeatDensity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (HeatDensity t in source)
            {
                acc += t.mValue;
            }
            return new HeatDensity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、HeatDensityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したHeatDensityのシーケンス。</param>
        public static HeatDensity Mean(
            this System.Collections.Generic.IEnumerable<HeatDensity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (HeatDensity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new HeatDensity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、HeatFluxのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したHeatFluxのシーケンス。</param>
        public static HeatFlux Sum(
            this System.Collections.Generic.IEnumerable<HeatFlux> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (HeatFlux t in source)
            {
                acc += t.mValue;
            }
            return new HeatFlux(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、HeatFluxのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したHeatFluxのシーケンス。</param>
        public static HeatFlux Mean(
            this System.Collections.Generic.IEnumerable<HeatFlux> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (HeatFlux t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new HeatFlux(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、HeatTransferCoefficientのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したHeatTransferCoefficientのシーケンス。</param>
        public static HeatTransferCoefficient Sum(
            this System.Collections.Generic.IEnumerable<HeatTransferCoefficient> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (HeatTransferCoefficient t in source)
            {
                acc += t.mValue;
            }
            return new HeatTransferCoefficient(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、HeatTransferCoefficientのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したHeatTransferCoefficientのシーケンス。</param>
        public static HeatTransferCoefficient Mean(
            this System.Collections.Generic.IEnumerable<HeatTransferCoefficient> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (HeatTransferCoefficient t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new HeatTransferCoefficient(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、LengthのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したLengthのシーケンス。</param>
        public static Length Sum(
            this System.Collections.Generic.IEnumerable<Length> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Length t in source)
            {
                acc += t.mValue;
            }
            return new Length(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、LengthのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したLengthのシーケンス。</param>
        public static Length Mean(
            this System.Collections.Generic.IEnumerable<Length> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Length t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Length(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MassのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMassのシーケンス。</param>
        public static Mass Sum(
            this System.Collections.Generic.IEnumerable<Mass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Mass t in source)
            {
                acc += t.mValue;
            }
            return new Mass(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MassのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMassのシーケンス。</param>
        public static Mass Mean(
            this System.Collections.Generic.IEnumerable<Mass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Mass t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Mass(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MassRateのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMassRateのシーケンス。</param>
        public static MassRate Sum(
            this System.Collections.Generic.IEnumerable<MassRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (MassRate t in source)
            {
                acc += t.mValue;
            }
            return new MassRate(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MassRateのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMassRateのシーケンス。</param>
        public static MassRate Mean(
            this System.Collections.Generic.IEnumerable<MassRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (MassRate t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new MassRate(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolalConcentrationのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMolalConcentrationのシーケンス。</param>
        public static MolalConcentration Sum(
            this System.Collections.Generic.IEnumerable<MolalConcentration> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (MolalConcentration t in source)
            {
                acc += t.mValue;
            }
            return new MolalConcentration(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolalConcentrationのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMolalConcentrationのシーケンス。</param>
        public static MolalConcentration Mean(
            this System.Collections.Generic.IEnumerable<MolalConcentration> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (MolalConcentration t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new MolalConcentration(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarConcentrationのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMolarConcentrationのシーケンス。</param>
        public static MolarConcentration Sum(
            this System.Collections.Generic.IEnumerable<MolarConcentration> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (MolarConcentration t in source)
            {
                acc += t.mValue;
            }
            return new MolarConcentration(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarConcentrationのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMolarConcentrationのシーケンス。</param>
        public static MolarConcentration Mean(
            this System.Collections.Generic.IEnumerable<MolarConcentration> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (MolarConcentration t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new MolarConcentration(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarEntropyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMolarEntropyのシーケンス。</param>
        public static MolarEntropy Sum(
            this System.Collections.Generic.IEnumerable<MolarEntropy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (MolarEntropy t in source)
            {
                acc += t.mValue;
            }
            return new MolarEntropy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarEntropyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMolarEntropyのシーケンス。</param>
        public static MolarEntropy Mean(
            this System.Collections.Generic.IEnumerable<MolarEntropy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (MolarEntropy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new MolarEntropy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarHeatCapacityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMolarHeatCapacityのシーケンス。</param>
        public static MolarHeatCapacity Sum(
            this System.Collections.Generic.IEnumerable<MolarHeatCapacity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (MolarHeatCapacity t in source)
            {
                acc += t.mValue;
            }
            return new MolarHeatCapacity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarHeatCapacityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMolarHeatCapacityのシーケンス。</param>
        public static MolarHeatCapacity Mean(
            this System.Collections.Generic.IEnumerable<MolarHeatCapacity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (MolarHeatCapacity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new MolarHeatCapacity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarMassのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したMolarMassのシーケンス。</param>
        public static MolarMass Sum(
            this System.Collections.Generic.IEnumerable<MolarMass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (MolarMass t in source)
            {
                acc += t.mValue;
            }
            return new MolarMass(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、MolarMassのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したMolarMassのシーケンス。</param>
        public static MolarMass Mean(
            this System.Collections.Generic.IEnumerable<MolarMass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (MolarMass t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new MolarMass(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、NormalizedVolumeRateのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したNormalizedVolumeRateのシーケンス。</param>
        public static NormalizedVolumeRate Sum(
            this System.Collections.Generic.IEnumerable<NormalizedVolumeRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (NormalizedVolumeRate t in source)
            {
                acc += t.mValue;
            }
            return new NormalizedVolumeRate(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、NormalizedVolumeRateのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したNormalizedVolumeRateのシーケンス。</param>
        public static NormalizedVolumeRate Mean(
            this System.Collections.Generic.IEnumerable<NormalizedVolumeRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (NormalizedVolumeRate t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new NormalizedVolumeRate(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PercentageのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したPercentageのシーケンス。</param>
        public static Percentage Sum(
            this System.Collections.Generic.IEnumerable<Percentage> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Percentage t in source)
            {
                acc += t.mValue;
            }
            return new Percentage(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PercentageのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したPercentageのシーケンス。</param>
        public static Percentage Mean(
            this System.Collections.Generic.IEnumerable<Percentage> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Percentage t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Percentage(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PowerのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したPowerのシーケンス。</param>
        public static Power Sum(
            this System.Collections.Generic.IEnumerable<Power> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Power t in source)
            {
                acc += t.mValue;
            }
            return new Power(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PowerのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したPowerのシーケンス。</param>
        public static Power Mean(
            this System.Collections.Generic.IEnumerable<Power> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Power t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Power(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PowerEfficiencyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したPowerEfficiencyのシーケンス。</param>
        public static PowerEfficiency Sum(
            this System.Collections.Generic.IEnumerable<PowerEfficiency> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (PowerEfficiency t in source)
            {
                acc += t.mValue;
            }
            return new PowerEfficiency(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PowerEfficiencyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したPowerEfficiencyのシーケンス。</param>
        public static PowerEfficiency Mean(
            this System.Collections.Generic.IEnumerable<PowerEfficiency> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (PowerEfficiency t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new PowerEfficiency(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PressureのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したPressureのシーケンス。</param>
        public static Pressure Sum(
            this System.Collections.Generic.IEnumerable<Pressure> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Pressure t in source)
            {
                acc += t.mValue;
            }
            return new Pressure(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、PressureのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したPressureのシーケンス。</param>
        public static Pressure Mean(
            this System.Collections.Generic.IEnumerable<Pressure> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Pressure t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Pressure(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalEnergyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalEnergyのシーケンス。</param>
        public static ReciprocalEnergy Sum(
            this System.Collections.Generic.IEnumerable<ReciprocalEnergy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ReciprocalEnergy t in source)
            {
                acc += t.mValue;
            }
            return new ReciprocalEnergy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalEnergyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalEnergyのシーケンス。</param>
        public static ReciprocalEnergy Mean(
            this System.Collections.Generic.IEnumerable<ReciprocalEnergy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ReciprocalEnergy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ReciprocalEnergy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalLengthのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalLengthのシーケンス。</param>
        public static ReciprocalLength Sum(
            this System.Collections.Generic.IEnumerable<ReciprocalLength> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ReciprocalLength t in source)
            {
                acc += t.mValue;
            }
            return new ReciprocalLength(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalLengthのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalLengthのシーケンス。</param>
        public static ReciprocalLength Mean(
            this System.Collections.Generic.IEnumerable<ReciprocalLength> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ReciprocalLength t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ReciprocalLength(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalMassのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalMassのシーケンス。</param>
        public static ReciprocalMass Sum(
            this System.Collections.Generic.IEnumerable<ReciprocalMass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ReciprocalMass t in source)
            {
                acc += t.mValue;
            }
            return new ReciprocalMass(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalMassのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalMassのシーケンス。</param>
        public static ReciprocalMass Mean(
            this System.Collections.Generic.IEnumerable<ReciprocalMass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ReciprocalMass t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ReciprocalMass(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalVolumeのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalVolumeのシーケンス。</param>
        public static ReciprocalVolume Sum(
            this System.Collections.Generic.IEnumerable<ReciprocalVolume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ReciprocalVolume t in source)
            {
                acc += t.mValue;
            }
            return new ReciprocalVolume(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalVolumeのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalVolumeのシーケンス。</param>
        public static ReciprocalVolume Mean(
            this System.Collections.Generic.IEnumerable<ReciprocalVolume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ReciprocalVolume t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ReciprocalVolume(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、RelativeHumidityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したRelativeHumidityのシーケンス。</param>
        public static RelativeHumidity Sum(
            this System.Collections.Generic.IEnumerable<RelativeHumidity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (RelativeHumidity t in source)
            {
                acc += t.mValue;
            }
            return new RelativeHumidity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、RelativeHumidityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したRelativeHumidityのシーケンス。</param>
        public static RelativeHumidity Mean(
            this System.Collections.Generic.IEnumerable<RelativeHumidity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (RelativeHumidity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new RelativeHumidity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificEnthalpyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificEnthalpyのシーケンス。</param>
        public static SpecificEnthalpy Sum(
            this System.Collections.Generic.IEnumerable<SpecificEnthalpy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (SpecificEnthalpy t in source)
            {
                acc += t.mValue;
            }
            return new SpecificEnthalpy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificEnthalpyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificEnthalpyのシーケンス。</param>
        public static SpecificEnthalpy Mean(
            this System.Collections.Generic.IEnumerable<SpecificEnthalpy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (SpecificEnthalpy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new SpecificEnthalpy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificEntropyのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificEntropyのシーケンス。</param>
        public static SpecificEntropy Sum(
            this System.Collections.Generic.IEnumerable<SpecificEntropy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (SpecificEntropy t in source)
            {
                acc += t.mValue;
            }
            return new SpecificEntropy(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificEntropyのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificEntropyのシーケンス。</param>
        public static SpecificEntropy Mean(
            this System.Collections.Generic.IEnumerable<SpecificEntropy> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (SpecificEntropy t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new SpecificEntropy(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificHeatCapacityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificHeatCapacityのシーケンス。</param>
        public static SpecificHeatCapacity Sum(
            this System.Collections.Generic.IEnumerable<SpecificHeatCapacity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (SpecificHeatCapacity t in source)
            {
                acc += t.mValue;
            }
            return new SpecificHeatCapacity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificHeatCapacityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificHeatCapacityのシーケンス。</param>
        public static SpecificHeatCapacity Mean(
            this System.Collections.Generic.IEnumerable<SpecificHeatCapacity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (SpecificHeatCapacity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new SpecificHeatCapacity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificHumidityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificHumidityのシーケンス。</param>
        public static SpecificHumidity Sum(
            this System.Collections.Generic.IEnumerable<SpecificHumidity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (SpecificHumidity t in source)
            {
                acc += t.mValue;
            }
            return new SpecificHumidity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificHumidityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificHumidityのシーケンス。</param>
        public static SpecificHumidity Mean(
            this System.Collections.Generic.IEnumerable<SpecificHumidity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (SpecificHumidity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new SpecificHumidity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificVolumeのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificVolumeのシーケンス。</param>
        public static SpecificVolume Sum(
            this System.Collections.Generic.IEnumerable<SpecificVolume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (SpecificVolume t in source)
            {
                acc += t.mValue;
            }
            return new SpecificVolume(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、SpecificVolumeのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したSpecificVolumeのシーケンス。</param>
        public static SpecificVolume Mean(
            this System.Collections.Generic.IEnumerable<SpecificVolume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (SpecificVolume t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new SpecificVolume(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TemperatureIntervalのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したTemperatureIntervalのシーケンス。</param>
        public static TemperatureInterval Sum(
            this System.Collections.Generic.IEnumerable<TemperatureInterval> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (TemperatureInterval t in source)
            {
                acc += t.mValue;
            }
            return new TemperatureInterval(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TemperatureIntervalのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したTemperatureIntervalのシーケンス。</param>
        public static TemperatureInterval Mean(
            this System.Collections.Generic.IEnumerable<TemperatureInterval> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (TemperatureInterval t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new TemperatureInterval(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TemperatureLapseRateのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したTemperatureLapseRateのシーケンス。</param>
        public static TemperatureLapseRate Sum(
            this System.Collections.Generic.IEnumerable<TemperatureLapseRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (TemperatureLapseRate t in source)
            {
                acc += t.mValue;
            }
            return new TemperatureLapseRate(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TemperatureLapseRateのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したTemperatureLapseRateのシーケンス。</param>
        public static TemperatureLapseRate Mean(
            this System.Collections.Generic.IEnumerable<TemperatureLapseRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (TemperatureLapseRate t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new TemperatureLapseRate(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ThermalInsulanceのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したThermalInsulanceのシーケンス。</param>
        public static ThermalInsulance Sum(
            this System.Collections.Generic.IEnumerable<ThermalInsulance> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ThermalInsulance t in source)
            {
                acc += t.mValue;
            }
            return new ThermalInsulance(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ThermalInsulanceのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したThermalInsulanceのシーケンス。</param>
        public static ThermalInsulance Mean(
            this System.Collections.Generic.IEnumerable<ThermalInsulance> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ThermalInsulance t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ThermalInsulance(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TimeのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したTimeのシーケンス。</param>
        public static Time Sum(
            this System.Collections.Generic.IEnumerable<Time> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Time t in source)
            {
                acc += t.mValue;
            }
            return new Time(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TimeのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したTimeのシーケンス。</param>
        public static Time Mean(
            this System.Collections.Generic.IEnumerable<Time> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Time t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Time(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TimePerMassのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したTimePerMassのシーケンス。</param>
        public static TimePerMass Sum(
            this System.Collections.Generic.IEnumerable<TimePerMass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (TimePerMass t in source)
            {
                acc += t.mValue;
            }
            return new TimePerMass(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TimePerMassのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したTimePerMassのシーケンス。</param>
        public static TimePerMass Mean(
            this System.Collections.Generic.IEnumerable<TimePerMass> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (TimePerMass t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new TimePerMass(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TorqueのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したTorqueのシーケンス。</param>
        public static Torque Sum(
            this System.Collections.Generic.IEnumerable<Torque> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Torque t in source)
            {
                acc += t.mValue;
            }
            return new Torque(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、TorqueのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したTorqueのシーケンス。</param>
        public static Torque Mean(
            this System.Collections.Generic.IEnumerable<Torque> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Torque t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Torque(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、UAのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したUAのシーケンス。</param>
        public static UA Sum(
            this System.Collections.Generic.IEnumerable<UA> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (UA t in source)
            {
                acc += t.mValue;
            }
            return new UA(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、UAのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したUAのシーケンス。</param>
        public static UA Mean(
            this System.Collections.Generic.IEnumerable<UA> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (UA t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new UA(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VelocityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したVelocityのシーケンス。</param>
        public static Velocity Sum(
            this System.Collections.Generic.IEnumerable<Velocity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Velocity t in source)
            {
                acc += t.mValue;
            }
            return new Velocity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VelocityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したVelocityのシーケンス。</param>
        public static Velocity Mean(
            this System.Collections.Generic.IEnumerable<Velocity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Velocity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Velocity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ViscosityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したViscosityのシーケンス。</param>
        public static Viscosity Sum(
            this System.Collections.Generic.IEnumerable<Viscosity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Viscosity t in source)
            {
                acc += t.mValue;
            }
            return new Viscosity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ViscosityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したViscosityのシーケンス。</param>
        public static Viscosity Mean(
            this System.Collections.Generic.IEnumerable<Viscosity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Viscosity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Viscosity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeのシーケンス。</param>
        public static Volume Sum(
            this System.Collections.Generic.IEnumerable<Volume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Volume t in source)
            {
                acc += t.mValue;
            }
            return new Volume(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeのシーケンス。</param>
        public static Volume Mean(
            this System.Collections.Generic.IEnumerable<Volume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Volume t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Volume(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeFluxのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeFluxのシーケンス。</param>
        public static VolumeFlux Sum(
            this System.Collections.Generic.IEnumerable<VolumeFlux> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (VolumeFlux t in source)
            {
                acc += t.mValue;
            }
            return new VolumeFlux(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeFluxのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeFluxのシーケンス。</param>
        public static VolumeFlux Mean(
            this System.Collections.Generic.IEnumerable<VolumeFlux> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (VolumeFlux t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new VolumeFlux(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeRateのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeRateのシーケンス。</param>
        public static VolumeRate Sum(
            this System.Collections.Generic.IEnumerable<VolumeRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (VolumeRate t in source)
            {
                acc += t.mValue;
            }
            return new VolumeRate(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeRateのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeRateのシーケンス。</param>
        public static VolumeRate Mean(
            this System.Collections.Generic.IEnumerable<VolumeRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (VolumeRate t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new VolumeRate(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeRatioRateのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeRatioRateのシーケンス。</param>
        public static VolumeRatioRate Sum(
            this System.Collections.Generic.IEnumerable<VolumeRatioRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (VolumeRatioRate t in source)
            {
                acc += t.mValue;
            }
            return new VolumeRatioRate(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、VolumeRatioRateのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したVolumeRatioRateのシーケンス。</param>
        public static VolumeRatioRate Mean(
            this System.Collections.Generic.IEnumerable<VolumeRatioRate> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (VolumeRatioRate t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new VolumeRatioRate(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ResistivityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したResistivityのシーケンス。</param>
        public static Resistivity Sum(
            this System.Collections.Generic.IEnumerable<Resistivity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Resistivity t in source)
            {
                acc += t.mValue;
            }
            return new Resistivity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ResistivityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したResistivityのシーケンス。</param>
        public static Resistivity Mean(
            this System.Collections.Generic.IEnumerable<Resistivity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Resistivity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Resistivity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、KinematicViscosityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したKinematicViscosityのシーケンス。</param>
        public static KinematicViscosity Sum(
            this System.Collections.Generic.IEnumerable<KinematicViscosity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (KinematicViscosity t in source)
            {
                acc += t.mValue;
            }
            return new KinematicViscosity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、KinematicViscosityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したKinematicViscosityのシーケンス。</param>
        public static KinematicViscosity Mean(
            this System.Collections.Generic.IEnumerable<KinematicViscosity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (KinematicViscosity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new KinematicViscosity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、LinearDensityのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したLinearDensityのシーケンス。</param>
        public static LinearDensity Sum(
            this System.Collections.Generic.IEnumerable<LinearDensity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (LinearDensity t in source)
            {
                acc += t.mValue;
            }
            return new LinearDensity(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、LinearDensityのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したLinearDensityのシーケンス。</param>
        public static LinearDensity Mean(
            this System.Collections.Generic.IEnumerable<LinearDensity> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (LinearDensity t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new LinearDensity(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、DigitalInformationのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したDigitalInformationのシーケンス。</param>
        public static DigitalInformation Sum(
            this System.Collections.Generic.IEnumerable<DigitalInformation> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (DigitalInformation t in source)
            {
                acc += t.mValue;
            }
            return new DigitalInformation(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、DigitalInformationのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したDigitalInformationのシーケンス。</param>
        public static DigitalInformation Mean(
            this System.Collections.Generic.IEnumerable<DigitalInformation> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (DigitalInformation t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new DigitalInformation(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalNormalizedVolumeのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalNormalizedVolumeのシーケンス。</param>
        public static ReciprocalNormalizedVolume Sum(
            this System.Collections.Generic.IEnumerable<ReciprocalNormalizedVolume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (ReciprocalNormalizedVolume t in source)
            {
                acc += t.mValue;
            }
            return new ReciprocalNormalizedVolume(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、ReciprocalNormalizedVolumeのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したReciprocalNormalizedVolumeのシーケンス。</param>
        public static ReciprocalNormalizedVolume Mean(
            this System.Collections.Generic.IEnumerable<ReciprocalNormalizedVolume> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (ReciprocalNormalizedVolume t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new ReciprocalNormalizedVolume(System.Math.Exp(acc / n));
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AbsorbanceのTotalを取得します。
        /// </summary>
        /// <param name="source">入力したAbsorbanceのシーケンス。</param>
        public static Absorbance Sum(
            this System.Collections.Generic.IEnumerable<Absorbance> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            foreach (Absorbance t in source)
            {
                acc += t.mValue;
            }
            return new Absorbance(acc);
        }
        /// <summary>
        /// IEnumerableの中に格納されている、AbsorbanceのMeanを取得します。
        /// </summary>
        /// <param name="source">入力したAbsorbanceのシーケンス。</param>
        public static Absorbance Mean(
            this System.Collections.Generic.IEnumerable<Absorbance> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            double acc = 0;
            long n = 0;
            foreach (Absorbance t in source)
            {
                if (t.mValue < 0)
                {
                    throw new ArgumentOutOfRangeException("source", t.mValue, ExceptionResourceManager.NegativeValueInMean);
                }
                acc += System.Math.Log(t.mValue);
                ++n;
            }
            if (n == 0)
            {
                throw new InvalidOperationException();
            }
            return new Absorbance(System.Math.Exp(acc / n));
        }
    }
}
