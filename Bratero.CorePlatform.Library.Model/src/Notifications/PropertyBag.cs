using System.Collections.Generic;
using System.Text.Json.Serialization;


// ST-1957: PropertyBag in the code must not be used. For serialization, we have updated the PropertyBag with Dictionary.
namespace Bratero.CorePlatform.Library.Model.Notifications
{
    /// <summary>
    /// Kept only for compatibility; message payloads use Dictionary&lt;string, object&gt; instead.
    /// </summary>
    public class PropertyBag : Dictionary<string, object>
    {
    }
}
