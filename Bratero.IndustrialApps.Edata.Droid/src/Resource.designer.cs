#pragma warning disable 1591

namespace Bratero.IndustrialApps.Edata.Droid
{
	/// <summary>
	/// Stub class for automatically generated Resource class.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
