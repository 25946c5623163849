/*
 * Maps product ids to control-method parameter tables: the root lists ObcParameterMapping entries,
 * and each entry holds ControlMethodParameterMapping items for one product.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class MultiConfigParameterMapping
{
    public IList<ObcParameterMapping> ObcParameterMapping { get; set; }
}

public class ControlMethodParameterMapping
{
    public string ControlMethodName { get; set; }
    /// <summary>
    /// The five parameter lists are independent members; nothing in this type ties their lengths or
    /// their orders together.
    /// </summary>
    public IList<string> ParameterName { get; set; }
    public IList<string> ParameterCaption { get; set; }
    public IList<string> ParameterUnit { get; set; }
    public IList<string> ParameterValue { get; set; }
    public IList<bool> ParameterEditable { get; set; }
}

public class ObcParameterMapping
{
    public int ProductId { get; set; }
    public IList<ControlMethodParameterMapping> ControlMethodParameterMapping { get; set; }
}
