#pragma warning disable 1591

namespace Bratero.IndustrialApps.Edata.Droid {
	
	
	/// <summary>Auto-generated class containing resource ids</summary>
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
