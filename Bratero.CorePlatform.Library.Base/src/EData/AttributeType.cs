using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.EData
{
	/// <summary>
	/// Different types for Attribute 
	/// </summary>
	public enum AttributeType
	{
		/// <summary>
		/// Readonly Attribute Type
		/// </summary>
		[Description("Is read-only")]
		ReadOnly = 0,
		/// <summary>
		/// Log Scale Default Attribute Type
		/// </summary>
		[Description("Charting defaults to log scale")]
		LogScaleDefault = 1,
		/// <summary>
		/// Upper limit of detection default Attribute Type
		/// </summary>
		[Description("Upper limit of detection")]
		UpperLimitOfDetection = 2,
		/// <summary>
		/// LowerLimitOfDetection default Attribute Type
		/// </summary>
		[Description("Lower limit of detection")]
		LowerLimitOfDetection = 3,
		/// <summary>
		/// Chart Low Limit default Attribute Type
		/// </summary>
		[Description("Low limit for Y axis")]
		ChartLowLimit = 4,
		/// <summary>
		/// Chart High Limit default Attribute Type
		/// </summary>
		[Description("High limit for Y axis")]
		ChartHighLimit = 5,
		/// <summary>
		/// E Notation default Attribute Type
		/// </summary>
		[Description("Display in (scientific) E-notation")]
		ENotation = 6,
		[Description("Integer boolean")]
		IntegerBoolean = 7,
		[Description("Integer")]
		Integer = 8,
		[Description("Float")]
		Float = 9,
		[Description("Boolean")]
		Boolean = 10
	}
}
