using System.Collections.Generic;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Represents a destination that can be used to combine unattached <seealso cref="Stream"/> objects.
    /// </summary>
    public class OutletModel : UnitModel
    {
        /// <summary>
        /// Marks this unit as a sink where streams leave the diagram.
        /// </summary>
        protected internal override bool HasStreamOutflow { get { return true; } }

        private OutletModel(OutletModel model)
            : base(model)
        {
        }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OutletModel"/> class.
        /// </summary>
        /// <param name="unitOpId">The unit op identifier.</param>
        public OutletModel(string unitOpId)
            : base(unitOpId, new Product[]{})
        {
            
        }

        #endregion


        #region Methods: Protected internal

        /// <summary>
        /// Creates a deep clone of the current <see cref="UnitModel"/> object.
        /// </summary>
        /// <returns>
        /// An <see cref="UnitModel"/> that is a deep clone of the current object.
        /// </returns>
        protected internal override UnitModel DeepClone()
        {
            return new OutletModel(this);
        }

        /// <summary>
        /// The core functionality for solving a <see cref="UnitModel"/>.
        /// </summary>
        /// <param name="targetStreamIds">The stream identifiers to be targeted.</param>
        /// <param name="inStreams">The incoming streams to be used for the calculation.</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            // An outlet consumes its inputs and produces no output streams.
            OutputStreams = new List<Stream>();
        }

        #endregion
    }
}
