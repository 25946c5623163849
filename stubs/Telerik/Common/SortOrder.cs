// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.Common.SortOrder (assembly Telerik.XamarinForms.Common).
namespace Telerik.XamarinForms.Common
{
    /// <summary>The direction in which a sort descriptor orders items.</summary>
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
