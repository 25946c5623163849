namespace Bratero.CorePlatform.Library.Base.Cooker
{
	/// <summary>
	/// Configuration type
	/// </summary>
	public enum ConfigType
	{
		/// <summary>
		/// 1
		/// </summary>
		Control = 1,

		/// <summary>
		/// 2
		/// </summary>
		Measure = 2
	}
}
