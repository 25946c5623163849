/*
 * Adds a generic GetValue that reads a BindableProperty and casts the stored object to T for the
 * caller.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Extensions
{
    public static class BindableObjectExtensions
    {
        public static T GetValue<T>(this BindableObject bindableObject, BindableProperty property)
        {
            return (T)bindableObject.GetValue(property);
        }
    }
}
