using Bratero.Modeling.Streams;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.CustomerProcess
{
    /// <summary>
    /// Class that holds all customer process model solver parameters.
    /// </summary>
    public class CustomerProcessParameters
    {
        /// <summary>
        /// Customer-defined streams in outlet order; the model deep-clones them, so this collection
        /// is not changed by solving.
        /// </summary>
        public IEnumerable<Stream> InputStreams { get; private set; }
        /// <summary>
        /// Creates the parameters from the customer-defined streams.
        /// </summary>
        public CustomerProcessParameters(IEnumerable<Stream> streams)
        {
            InputStreams = streams;
        }
    }
}
