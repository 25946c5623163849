namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Detail parameters
    /// </summary>
    public class CalibrateDetailsModel
    {
        #region Constructor

        /// <summary>
        /// To Initialize constructor 
        /// </summary>
        /// <param name="status">State of the Probe</param>
        public CalibrateDetailsModel(bool status)
        {
            // Only the probe state is set; every other property keeps its default, so numeric
            // values read as zero and strings as null.
            this.Status = status;
        }

        /// <summary>
        /// To Initialize constructor 
        /// </summary>
        public CalibrateDetailsModel()
        {
        }

        /// <summary>
        /// To Initialize constructor
        /// </summary>
        /// <param name="measurementValue">Reading value (Gauged value)</param>
        /// <param name="tankGeometry">TankGeometry string</param>
        /// <param name="tankGeometryId">TankGeometry Id</param>
        /// <param name="probeId">Probe Id</param>
        /// <param name="probeModel">Probe model</param>
        /// <param name="tankWidth">Tank Width</param>
        /// <param name="tankHeight">Tank Height</param>
        /// <param name="tankDepth">Tank depth</param>
        /// <param name="couplingDistance">Coupling distance</param>
        /// <param name="probeMeaMin">Probe measurement min</param>
        /// <param name="probeMeaMax">Probe measurement max</param>
        /// <param name="probeDistMin">Probe distance min</param>
        /// <param name="probeDistMax">Probe distance max</param>
        /// <param name="blockingDistance">Blocking distance</param>
        /// <param name="probeMeaZero">Probe measurement zero</param>
        /// <param name="tankMin">Tank min</param>
        /// <param name="productDensity">Product density</param>
        /// <param name="inputName">InputName</param>
        /// <param name="showWidth">Show width</param>
        /// <param name="probeDensity">Probe density</param>
        /// <param name="probeTankMeaMin">Probe tank measurement min</param>
        /// <param name="probeTankMeaMax">Probe tank measurement max</param>
        /// <param name="probeName">Probe Name</param>
        /// <param name="tanktype">TankType string from Database</param>
        /// <param name="useCustomMinMax">If the flag UseCustomMinMax = True, Probe related values will be calculated for Custom System</param>
        /// <param name="tankModelID">TankModelId</param>
        public CalibrateDetailsModel(double measurementValue, string tankGeometry, short tankGeometryId, int probeId, string probeModel, float tankWidth, float tankHeight, float tankDepth, float couplingDistance, double probeMeaMin, double probeMeaMax, double probeDistMin, double probeDistMax, double blockingDistance, double probeMeaZero, float tankMin, float productDensity, string inputName, bool showWidth, float probeDensity, double probeTankMeaMin, double probeTankMeaMax, string probeName, string tanktype, bool useCustomMinMax, int tankModelID, int tankId)
        {
            // Copies every argument into its property, with no range checks; consistency such as
            // min below max must be checked by the caller.
            this.TankGeometry = tankGeometry;
            this.ProbeModel = probeModel;
            this.MeasurementValue = measurementValue;
            // The float width, height, depth, tank min and densities widen to double here, so a
            // float value such as 0.1 becomes 0.100000001490116 and is not the double 0.1.
            this.TankWidth = tankWidth;
            this.TankHeight = tankHeight;
            this.TankDepth = tankDepth;
            this.CouplingDistance = couplingDistance;
            this.ProbeMeaMin = probeMeaMin;
            this.ProbeMeaMax = probeMeaMax;
            this.ProbeDistMin = probeDistMin;
            this.ProbeDistMax = probeDistMax;
            this.BlockingDistance = blockingDistance;
            this.TankMin = tankMin;
            this.ProbeMeaZero = probeMeaZero;
            this.ProductDensity = productDensity;
            this.InputName = inputName;
            // The short tank geometry id widens to the int property without loss.
            this.TankGeometryId = tankGeometryId;
            this.ProbeId = probeId;
            this.ShowWidth = showWidth;
            this.ProbeDensity = probeDensity;
            this.ProbeTankMeaMin = probeTankMeaMin;
            this.ProbeTankMeaMax = probeTankMeaMax;
            // ReadingDate, UserId, ReadingValue and Status are not set by this constructor and
            // keep their defaults until assigned.
            this.ProbeName = probeName;
            this.TankType = tanktype;
            // When true, probe values are meant to be worked out for a custom system from the
            // custom min and max given here.
            this.UseCustomMinMax = useCustomMinMax;
            this.TankModelID = tankModelID;
            // TankId is the last parameter and has no param doc entry, unlike the others.
            this.TankId = tankId;
        }
        #endregion

        #region Properties

        /// <summary>
        ///Gets or sets the Date and Time of the reading 
        /// </summary>
        public string ReadingDate { get; set; }

        /// <summary>
        ///Gets or sets the TankGeometry string
        /// </summary>
        public string TankGeometry { get; set; }

        /// <summary>
        ///Gets or sets the TankGeometryId from Database
        /// </summary>
        public int TankGeometryId { get; set; }

        /// <summary>
        ///Gets or sets the Probe Model from Database
        /// </summary>
        public string ProbeModel { get; set; }

        /// <summary>
        ///Gets or sets the Probe id from Database
        /// </summary>
        public int ProbeId { get; set; }

        /// <summary>
        ///Gets or sets the ProbeName string
        /// </summary>
        public string ProbeName { get; set; }

        /// <summary>
        ///Gets or sets the TankId
        /// </summary>
        public int TankId { get; set; }

        /// <summary>
        ///Gets or sets the UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        ///Gets or sets the TankType string
        /// </summary>
        public string TankType { get; set; }

        /// <summary>
        ///Gets or sets the InputName
        /// </summary>
        public string InputName { get; set; }

        /// <summary>
        ///Gets or sets the ShowWidth value
        /// </summary>
        public bool ShowWidth { get; set; }

        /// <summary>
        ///Gets or sets the use custom Min and Max values for Calculation. If the flag UseCustomMinMax = True, Probe related values will be calculated for Custom System
        /// </summary>
        public bool UseCustomMinMax { get; set; }

        /// <summary>
        ///Gets or sets the TankModelID 
        /// </summary>
        public int TankModelID { get; set; }

        /// <summary>
        ///Gets or sets the status of Probe 
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        ///Gets or sets the reading value (Gauged value)
        /// </summary>
        public double ReadingValue { get; set; }
        
        /// <summary>
        ///Gets or sets the Probe measurement value
        /// </summary>
        public double MeasurementValue { get; set; }

        /// <summary>
        ///Gets or sets the Tank Width
        /// </summary>
        public double TankWidth { get; set; }

        /// <summary>
        ///Gets or sets the Tank Height
        /// </summary>
        public double TankHeight { get; set; }

        /// <summary>
        ///Gets or sets the Tank depth
        /// </summary>
        public double TankDepth { get; set; }

        /// <summary>
        ///Gets or sets the coupling distance
        /// </summary>
        public double CouplingDistance { get; set; }

        /// <summary>
        ///Gets or sets the Probe measurement Min.
        /// </summary>
        public double ProbeMeaMin { get; set; }

        /// <summary>
        ///Gets or sets the Probe measurement Max.
        /// </summary>
        public double ProbeMeaMax { get; set; }

        /// <summary>
        ///Gets or sets the Probe distance Min.
        /// </summary>
        public double ProbeDistMin { get; set; }

        /// <summary>
        ///Gets or sets the Probe distance Max.
        /// </summary>
        public double ProbeDistMax { get; set; }

        /// <summary>
        ///Gets or sets the blocking distance
        /// </summary>
        public double BlockingDistance { get; set; }

        /// <summary>
        ///Gets or sets the Tank Min
        /// </summary>
        public double TankMin { get; set; }

        /// <summary>
        ///Gets or sets the Probe measurement zero
        /// </summary>
        public double ProbeMeaZero { get; set; }

        /// <summary>
        ///Gets or sets the product density 
        /// </summary>
        public double ProductDensity { get; set; }

        /// <summary>
        ///Gets or sets the probe density
        /// </summary>
        public double ProbeDensity { get; set; }

        /// <summary>
        ///Gets or sets the Probe tank measurement Min.
        /// </summary>
        public double ProbeTankMeaMin { get; set; }

        /// <summary>
        ///Gets or sets the Probe tank measurement Max.
        /// </summary>
        public double ProbeTankMeaMax { get; set; }
        #endregion
    }
}
