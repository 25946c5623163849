namespace Bratero.Modeling.Graph
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Bratero.Modeling.Diagnostics.Logging;

    /// <summary>
    /// Represents a collection of <see cref="Connector"/> connector entities and related organization and processing of ordering
    /// for traversing
    /// </summary>
    public class Connectors : List<Connector>
    {
        internal const string TRACE_CATEGORY = "Connectors";
        private Guid Id = Guid.NewGuid();
        private Lazy<IEnumerable<string>> mNodes;
        private Lazy<IEnumerable<string>> mInputNodes;
        private Lazy<IEnumerable<string>> mOutputNodes;

        /// <summary>
        /// Initializes a new instance of the <see cref="Connectors"/> class.
        /// </summary>
        public Connectors()
        {
            this.ResetProperties(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Connectors"/> class using the specified <see cref="Connector"/> collection.
        /// </summary>
        /// <param name="collection">The collection of <see cref="Connector"/>  entities to assign to the internal list collection</param>
        public Connectors(IEnumerable<Connector> collection)
            : base(collection)
        {
            this.ResetProperties(this);
        }

        /// <summary>
        /// Gets a collection of node ids for internal collection entities of type <see cref="Connector"/>
        ///  /// </summary>
        public IEnumerable<string> Nodes
        {
            get { return this.mNodes.Value; }
        }

        /// <summary>
        /// Gets a collection of node ids associated to source node assignments of the internal <see cref="Connector"/> collection that are not target node assignments for any <see cref="Connector"/> entities other than self-loops
        /// </summary>
        public IEnumerable<string> InputNodes
        {
            get { return this.mInputNodes.Value; }
        }

        /// <summary>
        /// Gets a collection of node ids associated to target node assignments of the internal <see cref="Connector"/> collection that are not source node assignments for any <see cref="Connector"/> entities
        /// </summary>
        public IEnumerable<string> OutputNodes
        {
            get { return this.mOutputNodes.Value; }
        }

        /// <summary>
        /// Gets the collection of <see cref="Connector"/> ids with assigned tear accounting
        /// </summary>
        public IEnumerable<string> ConnectionTears { get; internal set; }

        /// <summary>
        /// <see cref="Connector"/> iteration user for calculation
        /// </summary>
        public IReadOnlyCollection<List<string>> Precedence { get; internal set; }

        /// <summary>
        /// Adds the given <see cref="Connector"/> to the end of the internal collection
        /// </summary>
        /// <param name="item">The object to be added</param>
        public new void Add(Connector item)
        {
            base.Add(item);
            this.ResetProperties(this);
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the internal collection
        /// </summary>
        /// <param name="collection">The collection whose elements should be added to the end of the internal collection
        /// </param>
        public new void AddRange(IEnumerable<Connector> collection)
        {
            base.AddRange(collection);
            this.ResetProperties(this);
        }

        /// <summary>
        /// Inserts an element into the <see cref="Connectors"/> at the specified index
        /// </summary>
        /// <param name="index">The zero-based index at which the item should be inserted</param>
        /// <param name="item">The object to insert</param>
        public new void Insert(int index, Connector item)
        {
            base.Insert(index, item);
            this.ResetProperties(this);
        }

        /// <summary>
        /// Inserts the elements of a collection into the <see cref="Connectors"/> at the specified index
        /// </summary>
        /// <param name="index">The zero-based index at which the new elements should be inserted</param>
        /// <param name="collection">The collection whose elements should be inserted into the internal <see cref="Connector"/> collection.
        /// The collection itself cannot be null, but it can contain elements that are null, if <see cref="Connector"/> is a reference type
        /// </param>
        public new void InsertRange(int index, IEnumerable<Connector> collection)
        {
            base.InsertRange(index, collection);
            this.ResetProperties(this);
        }

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="Connector"/>" from the internal list
        /// </summary>
        /// <param name="item">The connector to remove</param>
        /// <returns>true if the item is found and successfully removed; otherwise, false. This method also returns false if item was not found in the internal collection </returns>
        public new bool Remove(Connector item)
        {
            var removeResult = base.Remove(item);
            this.ResetProperties(this);
            return removeResult;
        }

        /// <summary>
        /// Removes the all elements from the <see cref="Connectors"/> that match the conditions defined by the specified predicate
        /// </summary>
        /// <param name="match">The System.Predicate<T> delegate that defines the conditions of the elements to remove</param>
        /// <returns>The number of elements removed from the internal collection</returns>
        public new int RemoveAll(Predicate<Connector> match)
        {
            var removeResult = base.RemoveAll(match);
            this.ResetProperties(this);
            return removeResult;
        }

        /// <summary>
        /// Removes the element at the specified index of the <see cref="Connectors"/>
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove</param>
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            this.ResetProperties(this);
        }

        /// <summary>
        /// Removes a range of elements from the internal collection
        /// </summary>
        /// <param name="index">The zero-based starting index of the range of elements to remove</param>
        /// <param name="count">The number of elements to remove</param>
        public new void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);
            this.ResetProperties(this);
        }

        /// <summary>
        /// Removes all elements from the internal collection
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.ResetProperties(this);
        }

        /// <summary>
        /// Retrieves all elements that match the conditions defined by the specified predicate
        /// </summary>
        /// <param name="match">The System.Predicate<T> delegate that defines the conditions of the elements to search for</param>
        /// <returns>A new <see cref="Connectors"/> containing all elements with matched conditions defined by the specified predicate</returns>
        public new Connectors FindAll(Predicate<Connector> match)
        {
            // Returns a new, separate Connectors, so the caller can change it without resetting
            // this collection's cached values.
            return new Connectors(base.FindAll(match));
        }

        /// <summary>
        /// Retrieves a range of elements from the internal list
        /// </summary>
        /// <param name="index">The zero-based starting index of the range of elements to retrieve</param>
        /// <param name="count">The number of elements to retrieve</param>
        /// <returns>New <see cref="Connectors"/> collection of items from the count
        /// and starting index that are retrieved from <see cref="Connectors.GetRange"/> 
        ///</returns>
        public new Connectors GetRange(int index, int count)
        {
            return new Connectors(base.GetRange(index, count));
        }

        /// <summary>
        /// A deep clone of the current <see cref="Connectors"/>
        /// </summary>
        /// <returns>A new <see cref="Connectors"/> instance with cloned internal list entities.</returns>
        internal Connectors DeepClone()
        {
            // The constructor gives the clone its own lazies over its own list, so the clone's
            // node lists describe the clone. Calling this method before a
            // calculation has run throws, because ConnectionTears and Precedence are then null.
            return new Connectors(this)
            {
                Id = this.Id,
                ConnectionTears = this.ConnectionTears.ToList(),
                Precedence = this.Precedence.ToList()
            };
        }

        #region calculation

        /// <summary>
        /// Given a variable collection of <see cref="Connectors"/>, calculates the precedent order of the connections
        /// Assigns source and target node connections
        /// </summary>
        /// <param name="collection">Collection for precedence and tear calculation</param>
        public static void CalculatePrecedenceAndTears(params Connectors[] collection)
        {
            var tasks = new List<Task>();

            try
            {
                foreach (var connectors in collection)
                {
                    var connection = connectors;

                    // Each collection is copied into its own local so that every task works on its
                    // own collection. The tasks share no state except the Log.
                    tasks.Add(Task.Factory.StartNew(() => Calculate(connection)));
                }

                Task.WaitAll(tasks.ToArray());
            }
            catch (AggregateException e)
            {
                // Rethrows the first inner failure with its original stack trace, so callers see,
                // for example, the ArgumentException from Validate instead of an
                // AggregateException. Any other failures from the same batch are dropped.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                tasks.Clear();
            }
        }

        /// <summary>
        /// Method handling precedence and tear calculation
        /// </summary>
        /// <param name="connectors">Connectors in this instance being calculated</param>
        private static void Calculate(Connectors connectors)
        {
            Validate(connectors);

            var solvedNodes = new GroupedList();
            var tears = new List<string>();

            Log.TimeStudy(
                Level.Information,
                TRACE_CATEGORY,
                "Precedence and Tear Calculation Completed.Total time: {0}",
                () =>
                {
                    Log.Write(Level.Verbose, TRACE_CATEGORY, "{0}", connectors);

                    var rankedInputs = RankedInputs(connectors);

                    if (rankedInputs.Any())
                    {
                        solvedNodes.AddNewGroup(rankedInputs);
                    }

                    var nodesInSystem = connectors.Nodes.Count();

                    // The loop ends only when every node named by a connector has been placed in
                    // some group. Each pass either adds the nodes whose incoming connectors all
                    // start from solved nodes, or, when none qualify, tears one connector and adds
                    // its target. A pass that adds no new node would keep the loop running, so
                    // progress depends on the tear adding a node not yet solved.
                    while (solvedNodes.DistinctCount() != nodesInSystem)
                    {
                        var nextSolvedNodes = GetNextSolvedNodes(connectors, solvedNodes.FullList());
                        if (!nextSolvedNodes.Any())
                        {
                            // Reached only when the network loops back on itself: every pending
                            // node still has an incoming connector from an unsolved node. The
                            // chosen connector is recorded as a tear and its target is treated as
                            // solved.
                            var connectionTear = EvaluateTearing(connectors, solvedNodes.FullList());

                            solvedNodes.AddNewGroup(connectionTear.TargetNode);

                            tears.Add(connectionTear.Id);

                            Log.Write(
                                Level.Verbose,
                                TRACE_CATEGORY,
                                "Connection tear proposed: {0}",
                                connectionTear.Id);
                        }
                        else
                        {
                            solvedNodes.AddNewGroup(nextSolvedNodes);
                        }
                    }

                    // Precedence keeps the groups in the order they were solved. Each group can be
                    // calculated once all earlier groups are done.
                    connectors.Precedence = new ReadOnlyCollection<List<string>>(solvedNodes);

                    // Ancestors are worked out only after the tear list is final, and only for
                    // torn connectors.
                    AssignAncestorNodes(connectors, tears);

                    connectors.ConnectionTears = tears;

                    Log.Write(Level.Verbose, TRACE_CATEGORY, "{0}", connectors);
                });
        }

        /// <summary>
        /// Assigns a collection of node ancestors based on the given <see cref="Connector"/>s in the given <see cref="Connectors"/>
        /// </summary>
        /// <param name="connectors">Connectors being calculated</param>
        /// <param name="connectorIds">
        /// Connectors being solved specifically for ancestors 
        /// Solution filtering for cpu/power savings
        /// any connector ids not found results in an argumenet exception
        /// </param>
        private static void AssignAncestorNodes(Connectors connectors, IEnumerable<string> connectorIds)
        {
            if (connectorIds.Any(id => !connectors.Any(conn => conn.Id == id)))
            {
                throw new ArgumentOutOfRangeException("connectorIds");
            }

            var getAncestorsTasks = new List<Task<KeyValuePair<int, List<string>>>>();

            try
            {
                foreach (var connectorId in connectorIds)
                {
                    getAncestorsTasks.Add(Task.Factory.StartNew(
                    () =>
                    {
                        // Ids are unique after Validate, so First finds the only match.
                        var connector = connectors.First(c => c.Id == connectorId);
                        var connectorIndex = connectors.IndexOf(connector);
                        var ancestorNodes = new List<string>();

                        GetAncestorNodes(connectors, connector.SourceNode, ancestorNodes);

                        return new KeyValuePair<int, List<string>>(connectorIndex, ancestorNodes);
                    }));
                }

                Task.WaitAll(getAncestorsTasks.ToArray());

                // Results are written back by index because Connector is a struct. Changing the
                // copy returned by the indexer would not change the stored element, so the copy is
                // changed and then assigned back to the list.
                foreach (var kvp in getAncestorsTasks.Select(t => t.Result))
                {
                    var nestedConnector = connectors[kvp.Key];

                    nestedConnector.AncestorNodes = kvp.Value;

                    // Assigning through the base indexer does not call ResetProperties, so the
                    // cached node lists and the Precedence just set are kept.
                    connectors[kvp.Key] = nestedConnector;
                }
            }
            finally
            {
                getAncestorsTasks.Clear();
            }
        }

        /// <summary>
        /// Evaluates the internal connector collection for a connection tear
        /// </summary>
        /// <param name="connectors">Connectors in this instance evaluating for connection tears</param>
        /// <param name="solvedNodes">Collection of solved nodes</param>
        /// <returns>Ranked <see cref="Connector"/> for connection tear</returns>
        private static Connector EvaluateTearing(Connectors connectors, IEnumerable<string> solvedNodes)
        {
            Connector connectionTear;

            // The candidates for tearing start at an unsolved node, end at an unsolved node, are
            // not self-loops, and do not feed an output node. If this filter leaves nothing, the
            // First call in the ranking below throws.
            Connectors unsolvedConnections = connectors.FindAll(
            c => !solvedNodes.Contains(c.SourceNode) &&
                 !solvedNodes.Contains(c.TargetNode) &&
                 !c.SourceNode.Equals(c.TargetNode) &&
                 !connectors.OutputNodes.Contains(c.TargetNode));

            var calcPathsTasks = new Dictionary<string, Task<GroupedList>>();
            try
            {
                foreach (var connector in unsolvedConnections)
                {
                    calcPathsTasks.Add(
                        connector.Id,
                        Task.Factory.StartNew(
                            () => PredictSolvedPaths(
                              connectors,
                              new List<string>(solvedNodes),
                              connector.Id)));
                }

                Task.WaitAll(calcPathsTasks.Values.ToArray());

                var rankConnectors = new Dictionary<string, Ranking>();

                foreach (var solvedPath in calcPathsTasks)
                {
                    var ranking = new Ranking();

                    var path = solvedPath.Value.Result;
                    // Ranking order: preferred tears first, then the connector whose tear would
                    // solve the most distinct nodes, then the longest chain, then the most paths.
                    // The connector id, descending, breaks ties, so the result does not depend on
                    // the order in which tasks finish.
                    ranking.PreferredRank = connectors.First(
                        c => c.Id == solvedPath.Key).IsPreferredTear ? 1 : 0;

                    // A candidate that would solve nothing keeps zeros for the three path counts,
                    // so it ranks below any candidate that would solve something, unless it is a
                    // preferred tear.
                    if (solvedPath.Value.Result.Any())
                    {
                        ranking.DistinctCount = path.DistinctCount();
                        ranking.MaxPathLength = path.MaxGroupCount();
                        ranking.PathCount = path.Count();
                    }
                    rankConnectors.Add(solvedPath.Key, ranking);
                }

                var rankedConnectors =
                    from n in rankConnectors
                    orderby n.Value.PreferredRank descending,
                            n.Value.DistinctCount descending,
                            n.Value.MaxPathLength descending,
                            n.Value.PathCount descending,
                            n.Key descending
                    select n;

                connectionTear = connectors.Find(
                    c => c.Id.Equals(rankedConnectors.First().Key));

                Log.Write(
                    Level.Verbose,
                    TRACE_CATEGORY,
                    "Solved nodes paths:{0}Connectors with no solved nodes:{1}Ranked connector tears:{2}",
                    calcPathsTasks.Where(p => p.Value.Result.Any()),
                    calcPathsTasks.Where(p => !p.Value.Result.Any()),
                    rankedConnectors);
            }
            finally
            {
                calcPathsTasks.Clear();
            }

            return connectionTear;
        }

        /// <summary>
        /// Gets the input nodes of a system
        /// </summary>
        /// <param name="connectors">Connectors in this instance calculating input nodes</param>
        /// <returns>Input nodes as source node assignments that are not target node assignments of any <see cref="Connector"/> in the collection other than a self-loop</returns>
        private static IEnumerable<string> GetInputs(Connectors connectors)
        {
            // Every node fed by no connector other than a self-loop is an input. Because nodes come
            // only from connectors, each input is the source of at least one connector.
            return connectors.Nodes.Where(n => !connectors.Exists(c => c.TargetNode.Equals(n) && !c.SourceNode.Equals(n)));
        }

        /// <summary>
        /// Gets the 'path' from the module node 
        /// to the input node
        /// </summary>
        /// <param name="connectors">Connectors in this instance calculating ancestor (precedent) nodes</param>
        /// <param name="node">Node being calculated</param>
        /// <param name="ancestorNodes">Ancestor nodes of given node</param>
        private static void GetAncestorNodes(IEnumerable<Connector> connectors, string node, List<string> ancestorNodes)
        {
            // The node is added before recursing, and already visited sources are skipped, so a
            // loop upstream ends instead of repeating. The list starts with the torn connector's
            // source node.
            ancestorNodes.Add(node);

            foreach (var connector in
                connectors.Where(c => c.TargetNode.Equals(node) && !ancestorNodes.Contains((c.SourceNode))))
            {
                GetAncestorNodes(connectors, connector.SourceNode, ancestorNodes);
            }
        }

        /// <summary>
        /// Gets all source and target node assignments of all <see cref="Connector"/>s in current <see cref="Connectors"/> collection
        /// </summary>
        /// <param name="connectors">Collection of node ids for internal <see cref="Connector"/> collection</param>
        /// <returns>All source and target node assignments of any <see cref="Connector"/> entity in the collection</returns>
        private static IEnumerable<string> GetNodes(Connectors connectors)
        {
            var nodes = new List<string>();

            foreach (var connection in connectors)
            {
                // The order of first appearance is kept, which makes the results of Nodes and the
                // ones built on it stable for the same list.
                if (!nodes.Contains(connection.SourceNode))
                {
                    nodes.Add(connection.SourceNode);
                }

                if (!nodes.Contains(connection.TargetNode))
                {
                    nodes.Add(connection.TargetNode);
                }
            }

            return nodes;
        }

        /// <summary>
        /// Gets the output nodes of a system
        /// </summary>
        /// <param name="connectors">Connectors in this instance calculating output nodes</param>
        /// <returns>Output nodes as target node assignments that are not source node assignments of any <see cref="Connector"/> in the collection</returns>
        private static IEnumerable<string> GetOutputs(Connectors connectors)
        {
            return connectors.Nodes.Where(n => !connectors.Exists(c => c.SourceNode.Equals(n)));
        }

        /// <summary>
        /// Gets the unaccounted nodes that are solved by the accounted nodes
        /// </summary>
        /// <param name="connectors">Connectors in this instance calculating next solved nodes</param>
        /// <param name="accountedNodes">Nodes already solved</param>
        /// <param name="bypassConnectorId">Connector id treated as solved</param>
        /// <param name="sourceNodeFilter">Source node restricting the solved connectors</param>
        /// <returns>Unaccounted nodes targeted by solved connectors and by no unsolved connector</returns>
        private static IEnumerable<string> GetNextSolvedNodes(Connectors connectors, List<string> accountedNodes, string bypassConnectorId = "0", string sourceNodeFilter = "0")
        {
            // The connector given as bypass is treated as solved even though its source is not.
            // This is how a tear is simulated without changing the collection.
            var pendingNodes = connectors.Nodes.Where(n => !accountedNodes.Contains(n));
            var solvedConnections = connectors.FindAll(c => accountedNodes.Contains(c.SourceNode));
            var unSolvedConnections = connectors.FindAll(c => !accountedNodes.Contains(c.SourceNode));

            if (!IsUnAssigned(bypassConnectorId) && !solvedConnections.Exists(c => c.Id.Equals(bypassConnectorId)))
            {
                var bypassConnector = connectors.Find(c => c.Id.Equals(bypassConnectorId));
                solvedConnections.Add(bypassConnector);
                unSolvedConnections.Remove(bypassConnector);
            }

            if (!IsUnAssigned(sourceNodeFilter))
            {
                // With a source filter set, only nodes fed directly by that source qualify. The
                // recursion in PredictSolvedPaths uses this to follow one step at a time.
                solvedConnections.RemoveAll(c => !c.SourceNode.Equals(sourceNodeFilter));
            }

            return pendingNodes.Where(
                n => solvedConnections.Exists(c => c.TargetNode.Equals(n)) &&
                     !unSolvedConnections.Exists(c => c.TargetNode.Equals(n) && !c.TargetNode.Equals(c.SourceNode)));
        }

        /// <summary>
        /// Combination of a solved path steps.  
        /// Ignore list allows the process to ignore processed connectors.
        /// </summary>
        /// <param name="connectors">Connectors in this instance calculating next nodes</param>
        /// <param name="node">Node to predict full target node paths with</param>
        /// <param name="ignoreList">Connectors previously passed</param>
        /// <param name="addPathFilter">Filter deciding whether a path ending at a node is added</param>
        /// <returns>
        /// List of node connector ids in order for step (path)
        /// Consist of series of paths that lead to the initial given node
        /// </returns>
        internal static GroupedList GetPaths(Connectors connectors, string node, List<string> ignoreList, Func<Connectors, string, bool> addPathFilter)
        {
            var result = new GroupedList();

            // The ignore list is shared across the whole recursion and is never reduced. Each
            // connector is therefore walked at most once per call tree, which stops cycles from
            // recursing forever. It also means a connector reached again by a second route is not
            // counted twice.
            foreach (var connector in connectors.Where(c => c.SourceNode.Equals(node) && !ignoreList.Contains(c.Id)))
            {
                ignoreList.Add(connector.Id);

                var childPaths = Connectors.GetPaths(connectors, connector.TargetNode, ignoreList, addPathFilter);

                if (!childPaths.Any())
                {
                    // A dead end is kept as a path only when the filter accepts its final node.
                    // RankedInputs uses this to count only paths that reach an output node.
                    if (addPathFilter(connectors, connector.TargetNode))
                    {
                        result.AddNewGroup(connector.Id);
                    }
                }
                else
                {
                    // All is used only to run a side effect on every path: it prepends this
                    // connector id and always returns true. For example, child paths [b,c] and [d]
                    // under connector a become [a,b,c] and [a,d].
                    childPaths.All(childPath =>
                    {
                        childPath.Insert(0, connector.Id);
                        return true;
                    });

                    result.AddRange(childPaths);
                }
            }

            return result;
        }

        /// <summary>
        /// Method delegate for path calculation
        /// Defined for only output nodes.
        /// </summary>
        /// <param name="connectors">Current connectors of system</param>
        /// <param name="node">Node for evaluation</param>
        /// <returns>Truth mapping if node id found in internal collection of node ids.</returns>
        private static bool OutputNodeFilter(Connectors connectors, string node)
        {
            return connectors.OutputNodes.Contains(node);
        }

        /// <summary>
        /// Null checker for string 
        /// </summary>
        /// <param name="item">String properrty of a connector with possbile null or value of "0"</param>
        /// <returns>True if string property contains no value</returns>
        private static bool IsUnAssigned(string item)
        {
            if (string.IsNullOrEmpty(item) || item.Equals("0"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Find the solved paths of a pending <see cref="Connector"/> solution.
        /// </summary>
        /// <param name="connectors">Connectors containing the next connector evaluations</param>
        /// <param name="accountedNodes">Nodes solved</param>
        /// <param name="connectorId">Pending Connector</param>
        /// <param name="parentNode">Nde solution being evaluated</param>
        /// <returns>Paths of solved nodes given a pending connector with a solved solution</returns>
        private static GroupedList PredictSolvedPaths(Connectors connectors, List<string> accountedNodes, string connectorId, string parentNode = null)
        {
            var result = new GroupedList();

            foreach (var childNode in GetNextSolvedNodes(connectors, accountedNodes, connectorId, parentNode))
            {
                // The node is added to the shared accounted list before recursing, so a deeper
                // step never returns it again. It stays in the list for the later siblings as
                // well.
                accountedNodes.Add(childNode);

                var children = PredictSolvedPaths(connectors, accountedNodes, connectorId, childNode);

                if (children.Count == 0)
                {
                    result.AddNewGroup(childNode);
                }
                else
                {
                    children.All(
                    childPath =>
                    {
                        childPath.Insert(0, childNode);
                        return true;
                    });

                    result.AddRange(children);
                }
            }

            return result;
        }

        /// <summary>
        /// Ranks input nodes based on input node paths
        /// </summary>
        /// <param name="connectors">Connectors containing ranked input nodes</param>
        /// <returns>Connector ids being solved</returns>
        private static IEnumerable<string> RankedInputs(Connectors connectors)
        {
            if (!connectors.InputNodes.Any())
            {
                Log.Write(Level.Verbose, TRACE_CATEGORY, "No input nodes");
                return new string[0];
            }

            // With zero or one input no ranking is needed, so the path searches are skipped.
            if (connectors.InputNodes.Count() == 1)
            {
                Log.Write(Level.Verbose, TRACE_CATEGORY, "Single input node: {0}", connectors.InputNodes.First());
                return new[] { connectors.InputNodes.First() };
            }

            IOrderedEnumerable<KeyValuePair<string, Ranking>> inputRanking = null;
            var tasks = new Dictionary<string, Task<GroupedList>>();

            try
            {
                foreach (var node in connectors.InputNodes)
                {           
                    tasks.Add(node, Task.Factory.StartNew(()=> Connectors.GetPaths(connectors, node, new List<string>(), Connectors.OutputNodeFilter)));
                }

                Task.WaitAll(tasks.Values.ToArray());

                var inputs = new Dictionary<string, Ranking>();

                foreach (var task in tasks)
                {
                    var ranking = new Ranking();

                    ranking.MaxPathLength = task.Value.Result.MaxGroupCount();
                    ranking.PathCount = task.Value.Result.Count();

                    inputs.Add(task.Key, ranking);
                }

                // Inputs whose paths are longest, then most numerous, are solved first. The first
                // group then starts with the input that leads into the deepest part of the
                // network.
                inputRanking = (from i in inputs
                                orderby i.Value.MaxPathLength descending,
                                        i.Value.PathCount descending
                                select i);

                Log.Write(
                    Level.Verbose,
                    TRACE_CATEGORY,
                    "Input nodes paths:{0}Input Ranking:{1}",
                    tasks,
                    inputRanking);
            }
            finally
            {
                tasks.Clear();
            }

            // Each input is a key of the dictionary, so every input appears exactly once in the
            // first group.
            return inputRanking.Select(i => i.Key);
        }

        /// <summary>
        /// Resets properites of any method calling for reinitialization and keeps internal collection usage safe
        /// </summary>
        /// <param name="connectors">Connectors containing properties being reset</param>
        private void ResetProperties(Connectors connectors)
        {
            // PublicationOnly lets concurrent readers each compute the value; only one result is
            // stored. Every mutation replaces these lazies, so the node lists never become stale.
            // The same step also clears any earlier results, because they no longer match the
            // contents.
            connectors.mNodes =
                new Lazy<IEnumerable<string>>(() => GetNodes(connectors), LazyThreadSafetyMode.PublicationOnly);

            connectors.mInputNodes =
                new Lazy<IEnumerable<string>>(() => GetInputs(connectors), LazyThreadSafetyMode.PublicationOnly);

            connectors.mOutputNodes =
                new Lazy<IEnumerable<string>>(() => GetOutputs(connectors), LazyThreadSafetyMode.PublicationOnly);

            connectors.Precedence = null;
            connectors.ConnectionTears = null;
        }

        /// <summary>
        /// Validates <see cref="Connector"/> source and target node assignments,  
        /// and checks collection for dupulicate connector ids
        /// </summary>
        /// <param name="connectors">Connctors contaiing <see cref="Connector"/> collection to validate</param>
        private static void Validate(Connectors connectors)
        {
            // Validation runs before anything else, because the steps that follow look connectors
            // up by Id with First or Find and depend on each id being unique and assigned.
            if (connectors.GroupBy(c => c.Id)
                 .Where(grouping => grouping.Count() > 1).Any())
            {
                throw new ArgumentException("Duplicate connector id exists");
            }

            // The value "0" is rejected like null or empty, because it means "unassigned" in
            // GetNextSolvedNodes.
            if (connectors.Exists(c => IsUnAssigned(c.Id)))
            {
                throw new ArgumentException("All connector id's must be assigned");
            }

            if (connectors.Exists(c => IsUnAssigned(c.SourceNode)))
            {
                throw new ArgumentException("All connectors should have a source node");
            }

            if (connectors.Exists(c => IsUnAssigned(c.TargetNode)))
            {
                throw new ArgumentException("All connectors should have a target node");
            }
        }

        /// <summary>
        /// Structure for ranking of source nodes relevant for source node evaluation and weighting
        /// </summary>
        private struct Ranking
        {
            public int DistinctCount { get; set; }

            public int MaxPathLength { get; set; }

            public int PathCount { get; set; }

            public int PreferredRank { get; set; }
        }

        #endregion
    }
}
