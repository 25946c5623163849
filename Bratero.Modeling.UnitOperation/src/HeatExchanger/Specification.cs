using Bratero.Modeling.Data.Entity;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    /// <summary>
    /// A specification for cooling a hot liquid
    /// </summary>
    public class Specification
    {
        /// <summary>
        /// A specification of the percentage of the cross-sectional area of the heat exchanger 
        /// blocked by a baffle
        /// </summary>
        /// <value>The baffle cut.</value>
        public Percentage? BaffleCut { get; set; }

        /// <summary>
        /// Sets the spacing between cooling water baffles
        /// </summary>
        /// <value>The baffle spacing.</value>
        public Length? BaffleSpacing { get; set; }

        /// <summary>
        /// The cooling water in flow
        /// </summary>
        /// <value>The cooling water in flow.</value>
        public VolumeRate CoolingWaterInFlow { get; set; }

        /// <summary>
        /// Gets the direction the cooling water flows
        /// </summary>
        /// <value>The direction.</value>
        public CoolingDirection Direction { get; set; } = CoolingDirection.CounterCurrent;

        /// <summary>
        /// Gets or sets the diameter of the heat exchanger
        /// </summary>
        /// <value>The heat exchanger inner diameter.</value>
        public Length? HeatExchangerInnerDiameter { get; set; }

        /// <summary>
        /// Sets the pressure drop across the heat exchanger
        /// </summary>
        /// <value>The pressure drop.</value>
        public Pressure PressureDrop { get; set; }

        /// <summary>
        /// Increases the idealized heat transfer coefficient by the specificed amount to model fouling
        /// </summary>
        /// <value>The fouling.</value>
        public HeatTransferCoefficient IdealHeatTransferCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the mean temperature difference.
        /// </summary>
        /// <value>The mean temperature difference.</value>
        public TemperatureInterval MeanTemperatureDifference { get; set; }

        /// <summary>
        /// Gets the cooling side of the heat exchanger
        /// </summary>
        /// <value>The side.</value>
        public CoolingSide Side { get; set; }

        /// <summary>
        /// Gets the dimensions of the heat exchanger tubes
        /// </summary>
        /// <value>The tube dimension.</value>
        public Tube TubeDimension { get; set; }

        /// <summary>
        /// Gets the length of the heat exchanger tube
        /// </summary>
        /// <value>The length of the tube.</value>
        public Length TubeLength { get; set; }

        /// <summary>
        /// Gets the pitch of the heat exchanger tube
        /// </summary>
        /// <value>The pitch of the tube.</value>
        public Length? TubePitch { get; set; }

        /// <summary>
        /// Gets the number of heat exchanger tubes
        /// </summary>
        /// <value>The tubes.</value>
        public int Tubes { get; set; }

        /// <summary>
        /// Gets the number of passes on the cooling direction
        /// </summary>
        /// <value>The cooling passes.</value>
        public int TubeSidePasses { get; set; }

        /// <summary>
        /// Gets the pass on the shell direction
        /// </summary>
        /// <value>The shell side passes.</value>
        public int ShellSidePasses { get; set; }

        /// <summary>
        /// used to override <see cref="TubeLength"/>
        /// </summary>
        /// <value>The heat transfer area.</value>
        public Area? HeatTransferArea { get; set; }

        /// <summary>
        /// A list of log, cooling, hot, required cooling water flow rates, and pressure drop.
        /// </summary>
        public Temperatures DesignTemperatures { get; set; }

        /// <summary>
        /// A list of all temperatures and cooling water flow rates in the process.
        /// </summary>
        public Temperatures ActualTemperatures { get; set; }
    }
}
