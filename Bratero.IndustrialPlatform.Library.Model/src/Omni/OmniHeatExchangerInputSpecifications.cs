/*
 * Turns stored heat exchanger design data and readings into a PerformanceMetric by calling the
 * modeling library. OmniHeatExchangerDesignSpecifications holds design geometry and quantities as
 * typed SI values. OmniHeatExchangerInputSpecifications holds flow and temperatures as plain
 * doubles in gallons per minute and degrees Fahrenheit. Each of its two calculation methods copies
 * those values into a modeling input, looks up the tube size in Tube.Data from the gauge and outer
 * diameter, and returns an empty PerformanceMetric when no tube row matches. Both read
 * OmniDesignData, which must be set before either is called.
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Velrirel.Numerics.SI;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniHeatExchangerDesignSpecifications
    {
        public OmniHeatExchangerDesignSpecifications()
        {

        }
        /// <summary>
        /// Copies each argument to its property; surfaceArea goes to HeatTransferArea and may be
        /// null. designTubeSidePasses is later also used as the shell-side pass count.
        /// </summary>
        public OmniHeatExchangerDesignSpecifications(CoolingDirection designDirection, Pressure designPressureDrop, HeatTransferCoefficient designIdealHeatTransferCoefficient,
            TemperatureInterval designMeanTemperatureDifference, CoolingSide designWaterSide, Length designTubeDiameter, string designBwg, Length designTubeLength,
            int designTubes, int designTubeSidePasses, Area? surfaceArea,  Length heatExchangerInnerDiameter, Percentage baffleCut, Length baffleSpacing, Length tubePitch)
        {
            DesignDirection = designDirection;  
            DesignPressureDrop = designPressureDrop;
            DesignIdealHeatTransferCoefficient = designIdealHeatTransferCoefficient;
            DesignMeanTemperatureDifference = designMeanTemperatureDifference;
            DesignWaterSide = designWaterSide;
            DesignTubeDiameter = designTubeDiameter;
            DesignBwg = designBwg;
            DesignTubeLength = designTubeLength;
            DesignTubes = designTubes;
            DesignTubeSidePasses = designTubeSidePasses;
            HeatTransferArea = surfaceArea;
            HeatExchangerInnerDiameter = heatExchangerInnerDiameter;
            BaffleCut = baffleCut;
            BaffleSpacing = baffleSpacing;
            TubePitch = tubePitch;  
        }
        public CoolingDirection DesignDirection { get; set; }
        public Pressure DesignPressureDrop { get; set; }
        public HeatTransferCoefficient DesignIdealHeatTransferCoefficient { get; set; }
        public TemperatureInterval DesignMeanTemperatureDifference { get; set; }
        public CoolingSide DesignWaterSide { get; set; }
        public Length DesignTubeDiameter { get; set; }
        /// <summary>
        /// Gauge number as text, such as "14"; GetWordFromNumeric turns it into the word form used
        /// to match Tube.Data entries.
        /// </summary>
        public string DesignBwg { get; set; }
        public Length DesignTubeLength { get; set; }
        public int DesignTubes { get; set; }
        public int DesignTubeSidePasses { get; set; }
        /// <summary>
        /// Nullable: the calculation methods copy it into the model input only when it has a value.
        /// </summary>
        public Area? HeatTransferArea { get; set; }
        public Length HeatExchangerInnerDiameter { get; set; }
        public Length BaffleSpacing { get; set; }
        public Percentage BaffleCut { get; set; }
        public Length TubePitch { get; set; }
    }
    public class OmniHeatExchangerInputSpecifications
    {
        /// <summary>
        /// Read as gallons per minute, and every temperature below as degrees Fahrenheit, when the
        /// calculation methods build the model inputs.
        /// </summary>
        public double CoolingWaterInFlow { get; set; }
        public double CoolingWaterInTemperature { get; set; }
        public double CoolingWaterOutTemperature { get; set; }
        public double ProcessInTemperature { get; set; }
        public double ProcessOutTemperature { get; set; }
        public double DesignCoolingWaterInTemperature { get; set; }
        public double DesignCoolingWaterOutTemperature { get; set; }
        public double DesignProcessInTemperature { get; set; }
        public double DesignProcessOutTemperature { get; set; }
        /// <summary>
        /// Dereferenced without a null check by both calculation methods, so a null here throws
        /// NullReferenceException.
        /// </summary>
        public OmniHeatExchangerDesignSpecifications OmniDesignData { get; set; }
        public long ContextId { get; set; }
        /// <summary>
        /// Evaluates with both the design and the actual temperature sets in a single
        /// Specification, then passes it to HeatExchangerModel.Evaluate.
        /// </summary>
        public PerformanceMetric DoOmniCalculations()
        {
            // TubeDimension is the first Tube.Data row whose BwgType text equals the gauge word
            // and whose outer diameter, in inches rounded to 4 places, equals the design diameter.
            // For example, DesignBwg "14" gives "Fourteen" and a 0.75 in design diameter matches a
            // row at 0.7500 in. An unlisted gauge gives an empty word, so no row matches unless a
            // BwgType prints as empty.
            Specification spec = new Specification()
            {
                CoolingWaterInFlow = new VolumeRate(CoolingWaterInFlow, VolumeRate.Subunit.gallon_per_minute),
                DesignTemperatures = new Temperatures()
                {
                    CoolingWaterIn = new Temperature(DesignCoolingWaterInTemperature, Temperature.Subunit.Fahrenheit),
                    CoolingWaterOut = new Temperature(DesignCoolingWaterOutTemperature, Temperature.Subunit.Fahrenheit),
                    ProcessIn = new Temperature(DesignProcessInTemperature, Temperature.Subunit.Fahrenheit),
                    ProcessOut = new Temperature(DesignProcessOutTemperature, Temperature.Subunit.Fahrenheit),
                },
                ActualTemperatures = new Temperatures()
                {
                    CoolingWaterIn = new Temperature(CoolingWaterInTemperature, Temperature.Subunit.Fahrenheit),
                    CoolingWaterOut = new Temperature(CoolingWaterOutTemperature, Temperature.Subunit.Fahrenheit),
                    ProcessIn = new Temperature(ProcessInTemperature, Temperature.Subunit.Fahrenheit),
                    ProcessOut = new Temperature(ProcessOutTemperature, Temperature.Subunit.Fahrenheit),
                },
                Direction = OmniDesignData.DesignDirection,
                PressureDrop = OmniDesignData.DesignPressureDrop,
                IdealHeatTransferCoefficient = OmniDesignData.DesignIdealHeatTransferCoefficient,
                MeanTemperatureDifference = OmniDesignData.DesignMeanTemperatureDifference,
                Side = OmniDesignData.DesignWaterSide,
                TubeDimension = Tube.Data.FirstOrDefault(t => t.BwgType.ToString() == GetWordFromNumeric(OmniDesignData.DesignBwg.ToString()) &&
                Math.Round(t.OuterDiameter[Length.Subunit.inch], 4) == Math.Round(OmniDesignData.DesignTubeDiameter[Length.Subunit.inch], 4)),
                TubeLength = OmniDesignData.DesignTubeLength,
                Tubes = OmniDesignData.DesignTubes,
                TubeSidePasses = OmniDesignData.DesignTubeSidePasses
            };
            // Shell-side geometry is copied only when water is on the shell side. The shell-side
            // pass count reuses DesignTubeSidePasses, so 2 tube-side passes also means 2
            // shell-side passes.
            if (spec.Side == CoolingSide.Shell)
             {
                spec.HeatExchangerInnerDiameter = OmniDesignData.HeatExchangerInnerDiameter;
                spec.BaffleCut = OmniDesignData.BaffleCut;
                spec.BaffleSpacing = OmniDesignData.BaffleSpacing;
                spec.TubePitch = OmniDesignData.TubePitch;
                spec.ShellSidePasses = OmniDesignData.DesignTubeSidePasses;
            }

            // Copied only when present, so a missing area leaves the Specification's own value
            // untouched.
            if (OmniDesignData.HeatTransferArea.HasValue)
            {
                spec.HeatTransferArea = OmniDesignData.HeatTransferArea;
            }
            // With no matching tube row, the caller gets a default-constructed PerformanceMetric
            // rather than an exception, so an empty metric is the only sign that the lookup
            // failed.
            if (spec.TubeDimension == null)
                return new PerformanceMetric();
            return HeatExchangerModel.Evaluate(spec);
        }
        /// <summary>
        /// Uses the actual temperatures when actual is true, otherwise the design temperatures.
        /// idealOrDesignLMTD is used only in the actual case, and IsCooling is passed to the
        /// evaluation.
        /// </summary>
        public PerformanceMetric DoOmniCalculationsUsingShellAndTube(bool actual, TemperatureInterval idealOrDesignLMTD)
        {
            HXOperationalSpecs hXOperationalSpecs = new HXOperationalSpecs();
            hXOperationalSpecs.CoolingWaterInFlow = new VolumeRate(CoolingWaterInFlow, VolumeRate.Subunit.gallon_per_minute); 
            Pressure defaultPressure = Pressure.Zero;
            // Subtracting Pressure.Zero leaves the value equal to the design pressure drop.
            hXOperationalSpecs.CoolingWaterPressureDrop = OmniDesignData.DesignPressureDrop - defaultPressure;
            hXOperationalSpecs.IdealUValue = OmniDesignData.DesignIdealHeatTransferCoefficient;
            if (actual)
            {
                hXOperationalSpecs.CoolingWaterIn = new Temperature(CoolingWaterInTemperature, Temperature.Subunit.Fahrenheit);
                hXOperationalSpecs.CoolingWaterOut = new Temperature(CoolingWaterOutTemperature, Temperature.Subunit.Fahrenheit);
                hXOperationalSpecs.ProcessIn = new Temperature(ProcessInTemperature, Temperature.Subunit.Fahrenheit);
                hXOperationalSpecs.ProcessOut = new Temperature(ProcessOutTemperature, Temperature.Subunit.Fahrenheit);
                // Only the actual run sets IdealLMTD; the design run leaves it at whatever
                // HXOperationalSpecs starts with.
                hXOperationalSpecs.IdealLMTD = idealOrDesignLMTD;
            } 
            else
            {
                hXOperationalSpecs.CoolingWaterIn = new Temperature(DesignCoolingWaterInTemperature, Temperature.Subunit.Fahrenheit);
                hXOperationalSpecs.CoolingWaterOut = new Temperature(DesignCoolingWaterOutTemperature, Temperature.Subunit.Fahrenheit);
                hXOperationalSpecs.ProcessIn = new Temperature(DesignProcessInTemperature, Temperature.Subunit.Fahrenheit);
                hXOperationalSpecs.ProcessOut = new Temperature(DesignProcessOutTemperature, Temperature.Subunit.Fahrenheit);
            }
            // Set from the design mean temperature difference in both branches.
            hXOperationalSpecs.CorrectedMTD = OmniDesignData.DesignMeanTemperatureDifference;
            // Operational values have to be filled in before this line, since the ShellAndTube is
            // built from them; the geometry is assigned afterwards.
            var shellAndTube = new ShellAndTube(hXOperationalSpecs);
            shellAndTube.CoolingDirection = OmniDesignData.DesignDirection;
            shellAndTube.Side = OmniDesignData.DesignWaterSide;
            // Same shell-side rule as DoOmniCalculations, again reusing DesignTubeSidePasses for
            // the shell-side passes.
            if (shellAndTube.Side == CoolingSide.Shell)
            {
                shellAndTube.ShellInnerDiameter = OmniDesignData.HeatExchangerInnerDiameter;
                shellAndTube.BaffleCut = OmniDesignData.BaffleCut;
                shellAndTube.BaffleSpacing = OmniDesignData.BaffleSpacing;
                shellAndTube.TubePitch = OmniDesignData.TubePitch;
                shellAndTube.ShellSidePasses = OmniDesignData.DesignTubeSidePasses;
            }
            // Same tube lookup as DoOmniCalculations; if the matching rule changes, both copies
            // must change together or the two methods will pick different tubes.
            shellAndTube.TubeDimension = Tube.Data.FirstOrDefault(t => t.BwgType.ToString() == GetWordFromNumeric(OmniDesignData.DesignBwg.ToString()) &&
            Math.Round(t.OuterDiameter[Length.Subunit.inch], 4) == Math.Round(OmniDesignData.DesignTubeDiameter[Length.Subunit.inch], 4));
            shellAndTube.TubeLength = OmniDesignData.DesignTubeLength;
            shellAndTube.Tubes = OmniDesignData.DesignTubes;
            shellAndTube.TubeSidePasses = OmniDesignData.DesignTubeSidePasses;

            if (OmniDesignData.HeatTransferArea.HasValue)
            {
                shellAndTube.HeatTransferArea = OmniDesignData.HeatTransferArea;
            }
            // No matching tube row gives an empty PerformanceMetric, as in the other method.
            if (shellAndTube.TubeDimension == null)
                return new PerformanceMetric();
            // IsCooling is read here, so it must be set before this method is called.
            return HeatExchangerModel.EvaluateUsingShellAndTube(shellAndTube,IsCooling);
        }
        /// <summary>
        /// Maps gauge text to its word form by exact match: "8" to "18", "20" and "22" are listed.
        /// Any other text, such as "19", "08" or " 14", returns an empty string.
        /// </summary>
        public string GetWordFromNumeric(string numericValue)
        {
            string numberAsWord = string.Empty;
            switch (numericValue)
            {
                case "8": numberAsWord = "Eight"; break;
                case "9": numberAsWord = "Nine"; break;
                case "10": numberAsWord = "Ten"; break;
                case "11": numberAsWord = "Eleven"; break;
                case "12": numberAsWord = "Twelve"; break;
                case "13": numberAsWord = "Thirteen"; break;
                case "14": numberAsWord = "Fourteen"; break;
                case "15": numberAsWord = "Fifteen"; break;
                case "16": numberAsWord = "Sixteen"; break;
                case "17": numberAsWord = "Seventeen"; break;
                case "18": numberAsWord = "Eighteen"; break;
                case "20": numberAsWord = "Twenty"; break;
                case "22": numberAsWord = "TwentyTwo"; break;
            }
            return numberAsWord;
        }
        /// <summary>
        /// Read only by DoOmniCalculationsUsingShellAndTube.
        /// </summary>
        public bool IsCooling { get; set; }
    }
}
