#pragma warning disable 1591

namespace AppCoreLibrary {
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
	}
}
#pragma warning restore 1591
