/*
 * Carries one tank's calibration inputs as public settable properties: tank geometry and
 * dimensions, probe limits and distances, densities and flags, plus an optional reading date and
 * value. Four constructors fill overlapping subsets of these properties. Any property a
 * constructor skips keeps its default (0, false or null) until a caller sets it. Several settings
 * arrive as float or short and are widened into double or int properties. No constructor takes
 * UserId, so it is only ever set through its property.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class CalibrateDetails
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
        /// Leaves every property at its default, for filling member by member, for example with an
        /// object initializer.
        /// </summary>
        public CalibrateDetails()
        {

        }
        /// <summary>
        /// Builds a reading-only instance: only ReadingDate and ReadingValue are set, and every
        /// tank and probe setting stays at its default.
        /// </summary>
        public CalibrateDetails(System.DateTime lastDataDate, System.DateTime datetime, double lastDataValue)
        {
            // DateTime.ToString() with no format uses the current culture's general date and time
            // pattern. The stored text therefore differs between cultures, and anything parsing
            // ReadingDate back must use the same culture.
            ReadingDate = lastDataDate.ToString();
            ReadingValue = lastDataValue;
        }
        /// <summary>
        /// Full settings constructor, including the current measurement and the input name; TankId,
        /// UserId and the reading fields stay unset. The float arguments widen to double exactly,
        /// which keeps float rounding visible: a tankWidth of 0.1f is stored as about
        /// 0.100000001490116, not 0.1.
        /// </summary>
        public CalibrateDetails(double measurementValue, string tankGeometry, short tankGeometryId, int probeId, string probeModel, float tankWidth, float tankHeight, float tankDepth, float couplingDistance, double probeMeaMin, double probeMeaMax, double probeDistMin, double probeDistMax, double blockingDistance, double probeMeaZero, float tankMin, float productDensity, string inputName, bool showWidth, float probeDensity, double probeTankMeaMin, double probeTankMeaMax, string probeName, string tanktype, bool useCustomMinMax, int tankModelID)
        {

            TankGeometry = tankGeometry;
            ProbeModel = probeModel;
            MeasurementValue = measurementValue;
            TankWidth = tankWidth;
            TankHeight = tankHeight;
            TankDepth = tankDepth;
            CouplingDistance = couplingDistance;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeDistMin = probeDistMin;
            ProbeDistMax = probeDistMax;
            BlockingDistance = blockingDistance;
            TankMin = tankMin;
            ProbeMeaZero = probeMeaZero;
            ProductDensity = productDensity;
            InputName = inputName;
            // The short geometry id widens to int without loss, so any value from -32768 to 32767
            // passes through unchanged.
            TankGeometryId = tankGeometryId;
            ProbeId = probeId;
            ShowWidth = showWidth;
            ProbeDensity = probeDensity;
            ProbeTankMeaMin = probeTankMeaMin;
            ProbeTankMeaMax = probeTankMeaMax;
            ProbeName = probeName;
            TankType = tanktype;
            UseCustomMinMax = useCustomMinMax;
            TankModelID = tankModelID;
        }
        /// <summary>
        /// Takes the same settings as the full constructor but no measurement value or input name,
        /// so MeasurementValue stays 0 and InputName stays null. The two default min/max arguments
        /// are stored into ProbeTankMeaMin and ProbeTankMeaMax, the same properties the other
        /// constructors fill from their plain min/max arguments.
        /// </summary>
        public CalibrateDetails(string tankGeometry, short tankGeometryId, int probeId, string probeModel, float tankWidth, float tankHeight, float tankDepth, float couplingDistance, double probeMeaMin, double probeMeaMax, double probeDistMin, double probeDistMax, double blockingDistance, double probeMeaZero, float tankMin, float productDensity, bool showWidth, float probeDensity, double probeTankDeafultMeaMin, double probeTankDefaultMeaMax, string probeName, string tanktype, bool useCustomMinMax, int tankModelID)
        {
            TankGeometry = tankGeometry;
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
            TankMin = tankMin;
            ProbeMeaZero = probeMeaZero;
            ProductDensity = productDensity;
            TankGeometryId = tankGeometryId;
            ProbeId = probeId;
            ShowWidth = showWidth;
            ProbeDensity = probeDensity;
            ProbeTankMeaMin = probeTankDeafultMeaMin;
            ProbeTankMeaMax = probeTankDefaultMeaMax;
            ProbeName = probeName;
            TankType = tanktype;
            UseCustomMinMax = useCustomMinMax;
            TankModelID = tankModelID;
        }
        /// <summary>
        /// Matches the full constructor plus tankId, and is the only constructor that sets TankId;
        /// with the other two settings constructors TankId stays 0.
        /// </summary>
        public CalibrateDetails(double measurementValue, string tankGeometry, short tankGeometryId, int probeId, string probeModel, float tankWidth, float tankHeight, float tankDepth, float couplingDistance, double probeMeaMin, double probeMeaMax, double probeDistMin, double probeDistMax, double blockingDistance, double probeMeaZero, float tankMin, float productDensity, string inputName, bool showWidth, float probeDensity, double probeTankMeaMin, double probeTankMeaMax, string probeName, string tanktype, bool useCustomMinMax, int tankModelID, int tankId)
        {

            TankGeometry = tankGeometry;
            ProbeModel = probeModel;
            MeasurementValue = measurementValue;
            TankWidth = tankWidth;
            TankHeight = tankHeight;
            TankDepth = tankDepth;
            CouplingDistance = couplingDistance;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeDistMin = probeDistMin;
            ProbeDistMax = probeDistMax;
            BlockingDistance = blockingDistance;
            TankMin = tankMin;
            ProbeMeaZero = probeMeaZero;
            ProductDensity = productDensity;
            InputName = inputName;
            TankGeometryId = tankGeometryId;
            ProbeId = probeId;
            ShowWidth = showWidth;
            ProbeDensity = probeDensity;
            ProbeTankMeaMin = probeTankMeaMin;
            ProbeTankMeaMax = probeTankMeaMax;
            ProbeName = probeName;
            TankType = tanktype;
            UseCustomMinMax = useCustomMinMax;
            TankModelID = tankModelID;
            TankId = tankId;
        }
    }
}
