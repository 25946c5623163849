namespace Bratero.Modeling.Data.Entity
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;

    using Velrirel.Numerics.SI;

    using Newtonsoft.Json;

    [GeneratedCode("Bratero.Modeling.Data.Entity", null)]
    public class Tube
    {
        private static Dictionary<BWG, Length> mBwgSizes;
        private static List<Tube> mData;
        private static object mLock;
        private static Dictionary<TubeMetallurgy, List<(Length, double)>> mMetalAndWallCorrectionFactor;
        private static Dictionary<BWG, List<(Length, double)>> mTubeDiaAndThicknessConstants;

        [JsonProperty]
        public BWG BwgType { get; private set; }

        [JsonProperty]
        public Length OuterDiameter { get; private set; }

        [JsonProperty]
        public Length InnerDiameter { get; private set; }

        [JsonProperty]
        public Length OuterCircumference { get; private set; }

        [JsonProperty]
        public Length InnerCircumference { get; private set; }

        [JsonProperty]
        public Area FlowArea { get; private set; }

        private Tube()
        {
        }

        internal Tube(
            Length outerDiameter,
            BWG bwg)
        {
            if (!BWGThickness.ContainsKey(bwg))
            {
                throw new ArgumentOutOfRangeException("bwg");
            }

            this.OuterDiameter = outerDiameter;
            this.BwgType = bwg;
            this.InnerDiameter = outerDiameter - 2.0 * BWGThickness[bwg];
            this.FlowArea = Area(this.InnerDiameter);
            this.OuterCircumference = Circumference(this.OuterDiameter);
            this.InnerCircumference = Circumference(this.InnerDiameter);
        }

        public static Area Area(Length diameter)
        {
            return Math.PI * Length.Square(diameter) / 4.0;
        }

        public static Length Circumference(Length diameter)
        {
            return Math.PI * diameter;
        }

        public static IReadOnlyDictionary<BWG, Length> BWGThickness
        {
            get
            {
                return mBwgSizes;
            }
        }

        public static IEnumerable<Tube> Data
        {
            get
            {
                return mData;
            }
        }

        /// <summary>
        /// HEI condenser tube material and wall correction factor F2, by metallurgy: rows of
        /// (wall thickness, factor) sorted by rising thickness (24, 22, 20, 18, 16, 14, 12 BWG).
        /// </summary>
        public static Dictionary<TubeMetallurgy, List<(Length, double)>> MetalAndWallCorrectionFactor
        {
            get
            {
                return mMetalAndWallCorrectionFactor;
            }
        }

        /// <summary>
        /// Per gauge, rows of (outer diameter, constant) for the condenser number of transfer units
        /// K = L * passes * constant * F1 * F2 * CF / sqrt(V), L in ft and V in ft/s. The constant is
        /// C * 4 * OD / (rho * cp * 3600 * ID^2) with the HEI uncorrected coefficient C of the outer
        /// diameter, OD and ID in ft and rho * cp of water 62.4 Btu/ft3.F.
        /// </summary>
        public static Dictionary<BWG, List<(Length, double)>> TubeDiaAndThicknessConstants
        {
            get
            {
                return mTubeDiaAndThicknessConstants;
            }
        }

        static Tube()
        {
            mLock = new object();
            lock (mLock)
            {
                if (mBwgSizes == null)
                {
                    mBwgSizes = new Dictionary<BWG, Length>();
                    mBwgSizes.Add(BWG.Eight, new Length(0.165, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Nine, new Length(0.148, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Ten, new Length(0.134, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Eleven, new Length(0.120, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Twelve, new Length(0.109, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Thirteen, new Length(0.095, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Fourteen, new Length(0.083, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Fifteen, new Length(0.072, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Sixteen, new Length(0.065, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Seventeen, new Length(0.058, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Eighteen, new Length(0.049, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.Twenty, new Length(0.035, Length.Subunit.inch));
                    mBwgSizes.Add(BWG.TwentyTwo, new Length(0.028, Length.Subunit.inch));
                }

                if (mData == null)
                {
                    mData = new List<Tube>();

                    // 1/4" ////////////////////////////////////
                    mData.Add(new Tube(new Length(0.25, Length.Subunit.inch), BWG.TwentyTwo));

                    // 3/8" ////////////////////////////////////
                    mData.Add(new Tube(new Length(0.375, Length.Subunit.inch), BWG.TwentyTwo));

                    // 1/2" ////////////////////////////////////
                    mData.Add(new Tube(new Length(0.5, Length.Subunit.inch), BWG.Twelve));
                    mData.Add(new Tube(new Length(0.5, Length.Subunit.inch), BWG.Fourteen));
                    mData.Add(new Tube(new Length(0.5, Length.Subunit.inch), BWG.Sixteen));
                    mData.Add(new Tube(new Length(0.5, Length.Subunit.inch), BWG.Eighteen));
                    mData.Add(new Tube(new Length(0.5, Length.Subunit.inch), BWG.Twenty));
                    mData.Add(new Tube(new Length(0.5, Length.Subunit.inch), BWG.TwentyTwo));

                    // 3/4" ////////////////////////////////////
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Ten));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Eleven));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Twelve));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Thirteen));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Fourteen));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Fifteen));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Sixteen));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Seventeen));
                    mData.Add(new Tube(new Length(0.75, Length.Subunit.inch), BWG.Eighteen));

                    // 1" ////////////////////////////////////
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Eight));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Nine));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Ten));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Eleven));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Twelve));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Thirteen));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Fourteen));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Fifteen));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Sixteen));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Seventeen));
                    mData.Add(new Tube(new Length(1.0, Length.Subunit.inch), BWG.Eighteen));

                    // 1 1/4" ////////////////////////////////////
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Eight));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Nine));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Ten));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Eleven));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Twelve));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Thirteen));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Fourteen));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Fifteen));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Sixteen));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Seventeen));
                    mData.Add(new Tube(new Length(1.25, Length.Subunit.inch), BWG.Eighteen));

                    // 1 1/2" ////////////////////////////////////
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Eight));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Nine));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Ten));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Eleven));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Twelve));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Thirteen));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Fourteen));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Fifteen));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Sixteen));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Seventeen));
                    mData.Add(new Tube(new Length(1.5, Length.Subunit.inch), BWG.Eighteen));
                }

                if (mMetalAndWallCorrectionFactor == null)
                {
                    double[] walls = { 0.022, 0.028, 0.035, 0.049, 0.065, 0.083, 0.109 };
                    List<(Length, double)> Rows(params double[] factors)
                    {
                        var rows = new List<(Length, double)>();
                        for (int i = 0; i < factors.Length; i++)
                            rows.Add((new Length(walls[i], Length.Subunit.inch), factors[i]));
                        return rows;
                    }

                    // HEI Standards for Steam Surface Condensers, material and gauge correction factors.
                    mMetalAndWallCorrectionFactor = new Dictionary<TubeMetallurgy, List<(Length, double)>>
                    {
                        { TubeMetallurgy.AdmiraltyMetal, Rows(1.06, 1.04, 1.02, 1.00, 0.96, 0.92, 0.87) },
                        { TubeMetallurgy.ArsenicalCopper, Rows(1.06, 1.04, 1.02, 1.00, 0.96, 0.92, 0.87) },
                        { TubeMetallurgy.AluminiumBrass, Rows(1.03, 1.02, 1.00, 0.97, 0.94, 0.90, 0.84) },
                        { TubeMetallurgy.AluminiumBronze, Rows(1.03, 1.02, 1.00, 0.97, 0.94, 0.90, 0.84) },
                        { TubeMetallurgy.Cu_Ni_90_10, Rows(0.99, 0.97, 0.94, 0.90, 0.85, 0.80, 0.74) },
                        { TubeMetallurgy.Cu_Ni_70_30, Rows(0.93, 0.90, 0.87, 0.82, 0.77, 0.71, 0.64) },
                        { TubeMetallurgy.ColdRolledLowCarbonSteel, Rows(1.00, 0.98, 0.95, 0.91, 0.86, 0.80, 0.74) },
                        { TubeMetallurgy.Type304SS, Rows(0.83, 0.79, 0.75, 0.69, 0.63, 0.56, 0.49) },
                        { TubeMetallurgy.Type316_317SS, Rows(0.83, 0.79, 0.75, 0.69, 0.63, 0.56, 0.49) },
                        { TubeMetallurgy.TitaniumGrades1And2, Rows(0.85, 0.81, 0.77, 0.71) },
                    };
                }

                if (mTubeDiaAndThicknessConstants == null)
                {
                    // Condenser tube outer diameters (inch) with the HEI coefficient C of each.
                    (double od, double c)[] sizes = { (0.625, 267), (0.75, 267), (0.875, 263), (1.0, 263), (1.125, 259), (1.25, 259), (1.375, 255), (1.5, 255) };
                    mTubeDiaAndThicknessConstants = new Dictionary<BWG, List<(Length, double)>>();
                    foreach (var gauge in mBwgSizes)
                    {
                        var rows = new List<(Length, double)>();
                        foreach (var size in sizes)
                        {
                            double odFt = size.od / 12.0;
                            double idFt = (size.od - 2.0 * gauge.Value[Length.Subunit.inch]) / 12.0;
                            if (idFt > 0)
                                rows.Add((new Length(size.od, Length.Subunit.inch), size.c * 4.0 * odFt / (62.4 * 3600.0 * idFt * idFt)));
                        }
                        mTubeDiaAndThicknessConstants.Add(gauge.Key, rows);
                    }
                }
            }
        }
    }
}
