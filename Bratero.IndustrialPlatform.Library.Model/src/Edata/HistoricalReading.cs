using Bratero.IndustrialPlatform.Library.Model.Graph;


namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Both lists are initialised empty, but being nullable they may still be set to null.
    /// </summary>
    public class HistoricalReading
    {
        /// <summary>
        /// Loaded ContextPoint configurations with security checked if the person can see the graph.  This will hold all of the Mapping Points.
        /// </summary>
        public List<ContextPointConfiguration>? ContextPointConfigurations { get; set; } = [];


        /// <summary>
        /// List of readings:  One MapLocation and Measurement can have more than one reading
        /// </summary>
        public List<ReadingCollection>? ReadingCollections { get; set; } = [];

        /// <summary>
        /// Nothing to do; defaults come from the property initialisers.
        /// </summary>
        public HistoricalReading()
        {

        }
    }
}
