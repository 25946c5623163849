using Bratero.Modeling.Streams;
using System;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Represents the result of flashing certain pressurized liquid streams at a certain pressure to produce a single phase liquid and one (vapor) phase liquid stream.
    /// </summary>
    public class FlashResult : Tuple<Stream, Stream, bool, bool>
    {
        /// <summary>
        /// The single-phase vapor stream.
        /// </summary>
        public Stream Vapor { get { return Item1; } }

        /// <summary>
        /// The single-phase liquid stream.
        /// </summary>
        public Stream Liquid { get { return Item2; } }

        /// <summary>
        /// Set if input stream has too much energy to flash
        /// </summary>
        public bool HasExcessInputEnergy { get { return Item3; } }

        /// <summary>
        /// Set if input stream does not have enough energy to flash 
        /// </summary>
        public bool HasInsufficientInputEnergy { get { return Item4; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashResult"/> class.
        /// </summary>
        /// <param name="vapor">The vapor.</param>
        /// <param name="liquid">The liquid.</param>
        /// <param name="hasExcessInputEnergy">if set to <c>true</c> [has excess input energy].</param>
        /// <param name="hasInsufficentInputEnergy">if set to <c>true</c> [has insufficient input energy].</param>
        public FlashResult(Stream vapor, Stream liquid, bool hasExcessInputEnergy, bool hasInsufficentInputEnergy)
            : base(vapor, liquid, hasExcessInputEnergy, hasInsufficentInputEnergy)
        {
        }

    }
}
