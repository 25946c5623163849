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
            }
        }
    }
}
