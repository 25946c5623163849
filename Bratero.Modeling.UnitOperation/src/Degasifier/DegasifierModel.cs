using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Velrirel.Numerics.SI;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation.Degasifier
{
    #region DataClasses

    #region DegasifierParameters
    /// <summary>
    /// Defines the degasifier parameters.
    /// </summary>
    public class DegasifierParameters
    {
        /// <summary>
        /// Gets or sets the CO2 removal.
        /// </summary>
        /// <value>The level of CO2 removal.</value>
        public Percentage CO2Removal { get; set; }

        /// <summary>
        /// Gets or sets the water loss.
        /// </summary>
        /// <value>The amount of water loss.</value>
        public Percentage WaterLoss { get; set; }

        #endregion DegasifierParameters
    }
    #endregion DataClasses
    public class DegasifierModel : UnitModel
    {
        #region Properties 
        /// <summary>
        /// parameters for the degasifier.
        /// </summary>
        private DegasifierParameters mParameters;
        #endregion Properties

        #region Constructors 
        /// <summary>
        /// Creates a new instance of the Degasifier.
        /// </summary>
        public DegasifierModel(UnitModel original)
            : base(original)
        {
            // The clone shares the parameters object with the original model.
            this.mParameters = (original as DegasifierModel).mParameters;
        }

        /// <summary>
        /// Creates a new instance of the Degasifier.
        /// </summary>
        /// <param name="unitOpId">The unique Id of the Degasifier.</param>
        /// <param name="parameters">Parameters to do the solve.<see cref="DegasifierParameters"/></param>
        /// <param name="controlLoops">The control loop with which this unit operation is registered.</param>
        /// <param name="products">Stream consisting of additional chemistry added.</param>
        public DegasifierModel(string unitOpId, DegasifierParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            this.mParameters = parameters;
        }
        #endregion Constructors
        /// <summary>
        ///  creates a copy of model
        /// </summary>
        /// <returns>copy of model</returns>
        protected internal override UnitModel DeepClone()
        {
            return new DegasifierModel(this);
        }

        /// <summary>
        /// Performs a solve using the supplied input stream.
        /// </summary>
        /// <param name="inStreams">Input streams.</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            //validates the solve inputs to ensure that no null objects are passed to the solve method,
            //and that the minimum and maximum of input streams is satisfied.
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);
            // Only the first inlet stream is used, and it is cloned so the caller's stream is left
            // unchanged.
            Stream inStream = inStreams.FirstOrDefault().DeepClone();
            // Blends inststream with the product
            if (Products.Any())
            {
                // Products are blended before speciation so the degasification sees the mixed
                // chemistry.
                inStream = MixProducts(inStream, Products, ProductStreams);
            }
            inStream.SpeciateByH();
            var messages = new List<Message>();

            #region Calculations
            // Water loss and CO2 removal are applied together. The first returned stream is taken
            // as the off stream and the last as the degasified water.
            var outStreams = inStream.DoDegasification(mParameters.WaterLoss, mParameters.CO2Removal);
            List<string> targetIds = targetStreamIds.ToList();
            var degasoutStream = outStreams.FirstOrDefault();
            degasoutStream.Id = targetIds[0];
            // Both outlet streams are speciated again because degasification changes their
            // composition.
            degasoutStream.SpeciateByH();
            var degasifiedStream = outStreams.LastOrDefault();
            degasifiedStream.Id = targetIds[1];
            degasifiedStream.SpeciateByH();
            OutputStreams = new[] { degasoutStream, degasifiedStream };
            Messages = messages;
            #endregion Calculations
        }
    }
}
