using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.SteamTurbine
{
    /// <summary>
    /// Steam Turbine Unit Model class
    /// </summary>
    public abstract class SteamTurbineBaseClass : UnitModel
    {
        #region Fields

        /// <summary>
        /// The parameters
        /// </summary>
        protected SteamTurbineInputParameters mParameters;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the out parameters.
        /// </summary>
        public SteamTurbineOutputParameters Output { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamTurbineBaseClass"/> class for deep-cloning.
        /// </summary>
        /// <param name="original">The original.</param>
        protected SteamTurbineBaseClass(UnitModel original) : base(original)
        {
            // Clones share the same parameter object as the original rather than a copy.
            this.mParameters = (original as SteamTurbineBaseClass).mParameters;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamTurbineBaseClass"/> class.
        /// </summary>
        /// <param name="unitOpId">The unit op identifier.</param>
        /// <param name="parameters">The in parameters.</param>
        public SteamTurbineBaseClass(string unitOpId, SteamTurbineInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
                            : base(unitOpId, products)
        {
            this.ControlLoops = controlLoops;
            this.mParameters = parameters;
        }
        #endregion Constructors

        /// <summary>
        /// Called at the start of every solve, so outputs from an earlier solve never carry over.
        /// </summary>
        internal protected override void ClearOutput()
        {
            base.ClearOutput();
            this.Output = new SteamTurbineOutputParameters();
        }

        /// <summary>
        /// Gets the stage input.
        /// </summary>
        /// <param name="stage">The stage.</param>
        /// <returns>SteamTurbineStageInput.</returns>
        protected SteamTurbineStageInput GetStageInput(int stage)
        {
            // Stage is 1-based here, while StageInputs is 0-based.
            return this.mParameters.StageInputs[stage - 1];
        }

        /// <summary>
        /// Calculates the stage ideal power produced.
        /// </summary>
        /// <param name="stageInletStream">The stage inlet stream.</param>
        /// <param name="currentStageData">The current stage data.</param>
        /// <returns>Power.</returns>
        protected static Power CalculateStageIdealPowerProduced(Stream stageInletStream, SteamTurbineStageInput currentStageData)
        {
            Steam97 stageInletProps;
            // Below full vapour, the inlet state is fixed from pressure and quality, because
            // temperature alone does not fix a saturated mixture. At or above vapour fraction 1,
            // pressure and temperature fix the state.
            if(stageInletStream.VaporFraction<1.0)
            {
                stageInletProps =  new Steam97(stageInletStream.Pressure, stageInletStream.VaporFraction);
            }
            else
            {
                stageInletProps = new Steam97(stageInletStream.Pressure,stageInletStream.Temperature);
            }
            // The ideal exhaust state is at the stage outlet pressure with the inlet entropy,
            // which is an isentropic expansion.
            var idealExhaustProps = new Steam97(currentStageData.SteamOutletPressure, stageInletProps.Entropy);
            // This initializes a throwaway clone, so the inlet stream itself is left unchanged.
            stageInletStream.DeepClone().Initialize(idealExhaustProps);
            // The result is mass rate times the isentropic enthalpy drop.
            return stageInletStream.MassRate * (stageInletProps.Enthalpy - idealExhaustProps.Enthalpy);
        }
    }
}
