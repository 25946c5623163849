#pragma warning disable 1591

namespace Bratero.Industrial.Mobile.Edata.Edata {
	
	
	/// <summary>
	/// Helper classes for accessing resources that cannot be referenced from XAML
	/// </summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
	}
}
#pragma warning restore 1591
