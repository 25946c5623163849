/*
 * Wraps a list of ContextPointGraph objects; the list stays null until assigned.
 */
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.ServerModel.Graph
{
    public class SaveAssetTreeDag
    {
        public List<ContextPointGraph> Graphs { get; set; }
    }
}
