/*
 * A Dictionary<string, object> with no added members or behaviour.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class PropertyBag : Dictionary<string, object>
    {
    }
}
