namespace Bratero.Modeling.Graph
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a structure containing <see cref="Connector.Id"/>, <see cref="Connector.SourceNode"/>, and <see cref="Connector.TargetNode"/> string id properties
    /// </summary>
    public struct Connector
    { 
        /// <summary>
        /// Initializes a new <see cref="Connector"/> struct instance using specified connection assignments
        /// </summary>
        /// <param name="id">The unique connection id</param>
        /// <param name="sourceNode">Connector info source node</param>
        /// <param name="targetNode">Connector output target node</param>
        /// <param name="isPreferredTear">Tear prefernce boolean flag</param>
        public Connector(string id, string sourceNode, string targetNode, bool isPreferredTear = false)
        {
            this.Id = id;
            this.SourceNode = sourceNode;
            this.TargetNode = targetNode;
            // AncestorNodes stays null until a precedence calculation marks this connector as a
            // tear.
            this.AncestorNodes = null;
            this.IsPreferredTear = isPreferredTear;
        }

        /// <summary>
        /// Gets the unique connection id of the struct 
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets the source node of the struct 
        /// </summary>
        public string SourceNode { get; set; }

        /// <summary>
        /// Gets the target node id of the struct 
        /// </summary>
        public string TargetNode { get; set; }

        /// <summary>
        /// Gets the preference flag.
        /// </summary>
        /// <value>the preference flag.</value>
        public bool IsPreferredTear { get; set; }

        /// <summary>
        /// Gets an <see cref="IEnumerable{T}"/> of type collection containing ancestor node assignments
        /// </summary>
        public IEnumerable<string> AncestorNodes { get; internal set; }
    }
}
