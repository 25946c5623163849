/*
 * Mirrors the property set of CalibrateDetails as a separate tank and probe calibration model with
 * public settable properties. Its settings constructor fills the geometry, dimension, probe limit
 * and flag values. ReadingDate, ReadingValue, TankId, UserId, MeasurementValue, InputName and
 * ProbeDensity have no constructor parameter and keep their defaults until set directly. Values
 * passed as float or short are widened into double or int properties.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class CalibrateDetailsModel
    {
        public string ReadingDate { get; set; }
        public double ReadingValue { get; set; }
        public int TankId { get; set; }
        public int UserId { get; set; }
        public string TankGeometry { get; set; }
        public string ProbeModel { get; set; }
        public double MeasurementValue { get; set; }
        public double TankWidth { get; set; }
        public double TankHeight { get; set; }
        public double TankDepth { get; set; }
        public double CouplingDistance { get; set; }
        public double ProbeMeaMin { get; set; }
        public double ProbeMeaMax { get; set; }
        public double ProbeDistMin { get; set; }
        public double ProbeDistMax { get; set; }
        public double BlockingDistance { get; set; }
        public double TankMin { get; set; }
        public double ProbeMeaZero { get; set; }
        public double ProductDensity { get; set; }
        public string InputName { get; set; }
        public int TankGeometryId { get; set; }
        public int ProbeId { get; set; }
        public bool ShowWidth { get; set; }
        public double ProbeDensity { get; set; }
        public double ProbeTankMeaMin { get; set; }
        public double ProbeTankMeaMax { get; set; }
        public string ProbeName { get; set; }
        public string TankType { get; set; }
        public bool UseCustomMinMax { get; set; }
        public int TankModelID { get; set; }

        /// <summary>
        /// Leaves all properties at their defaults for member-by-member filling.
        /// </summary>
        public CalibrateDetailsModel()
        {

        }

        /// <summary>
        /// Unlike the matching CalibrateDetails constructor, this one takes no probeDensity, so
        /// ProbeDensity stays 0 even when the caller has a value. Copying between the two classes
        /// through constructors drops it unless it is assigned afterwards.
        /// </summary>
        public CalibrateDetailsModel(string tankGeometry, short tankGeometryId, int probeId, string probeModel, float tankWidth, float tankHeight, float tankDepth, float couplingDistance, double probeMeaMin, double probeMeaMax, double probeDistMin, double probeDistMax, double blockingDistance,
            double probeMeaZero, float tankMin, float productDensity, bool showWidth, double probeTankMeaMin, double probeTankMeaMax, string probeName, string tankType, bool useCustomMinMax, int tankModelID)
        {
            TankGeometry = tankGeometry;
            TankGeometryId = tankGeometryId;
            ProbeId = probeId;
            ProbeModel = probeModel;
            TankWidth = tankWidth;
            TankHeight = tankHeight;
            TankDepth = tankDepth;
            CouplingDistance = couplingDistance;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeDistMin = probeDistMin;
            ProbeDistMax = probeDistMax;
            BlockingDistance = blockingDistance;
            ProbeMeaZero = probeMeaZero;
            TankMin = tankMin;
            ProductDensity = productDensity;
            ShowWidth = showWidth;
            ProbeTankMeaMin = probeTankMeaMin;
            ProbeTankMeaMax = probeTankMeaMax;
            ProbeName = probeName;
            TankType = tankType;
            UseCustomMinMax = useCustomMinMax;
            TankModelID = tankModelID;
        }
    }

}
