using Base = Bratero.IndustrialPlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Describes one graph item: its type, a type value, and a list of values with their own type.
/// </summary>
public class GraphItem
{
    /// <summary>
    /// The type of the graph item
    /// </summary>
    public Base.Graph.GraphItemType GraphItemType { get; set; }

    /// <summary>
    /// The type of the graph item value
    /// </summary>
    public string GraphItemTypeValue { get; set; } = null!;

    /// <summary>
    /// The graph item value
    /// </summary>
    public Base.Graph.GraphItemType? GraphItemValueType { get; set; }

    /// <summary>
    /// The graph item values
    /// </summary>
    public List<string> GraphItemValues { get; set; } = null!;

    /// <summary>
    /// Initializes a new instance of the <see cref="GraphItem" /> class.
    /// </summary>
    public GraphItem()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GraphItem" /> class.
    /// </summary>
    /// <param name="graphItemType">Type of the graph item.</param>
    /// <param name="graphItemTypeValue">The graph item type value.</param>
    /// <param name="graphItemValueType">Type of the graph item value.</param>
    /// <param name="graphItemValues">The graph item values.</param>
    public GraphItem(Base.Graph.GraphItemType graphItemType, string graphItemTypeValue,
        Base.Graph.GraphItemType graphItemValueType, List<string> graphItemValues)
    {
        // The value type is nullable on the property but required here. The parameterless
        // constructor leaves it null.
        GraphItemType = graphItemType;
        GraphItemTypeValue = graphItemTypeValue;
        GraphItemValueType = graphItemValueType;
        GraphItemValues = graphItemValues;
    }

}
