using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// <see cref="IEnumExtensions"/> for every platform: an enum's values by number with the text
    /// shown for each (its [Display(Name)], else this app's [DisplayName], else the member name).
    /// </summary>
    public class EnumExtensions : IEnumExtensions
    {
        public IDictionary<int, string> ToDictionaryValue(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<object>().ToDictionary(v => Convert.ToInt32(v), v =>
            {
                var field = enumType.GetField(v.ToString());
                return field?.GetCustomAttribute<DisplayAttribute>()?.Name
                    ?? field?.GetCustomAttribute<DisplayName>()?.StringValue
                    ?? v.ToString();
            });
        }
    }
}
