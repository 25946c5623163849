using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Configuration
{
	/// <summary>
	/// Different types of product classes
	/// </summary>
	public enum ProductClassType
	{
		/// <summary>
		///  None
		/// </summary>
		[Description("NA")]
		NONE = 0,

		/// <summary>
		/// Inhibitors
		/// </summary>
		[Description("INHIBITORS")]
		INHIBITORS = 1,

		/// <summary>
		/// ACID
		/// </summary>
		[Description("ACID")]
		ACID = 2,

		/// <summary>
		/// Base
		/// </summary>
		[Description("BASE")]
		BASE = 3,

		/// <summary>
		/// Non Ox Bio
		/// </summary>
		[Description("NON_OX_BIO")]
		NON_OX_BIO = 4,

		/// <summary>
		/// OX_BIO
		/// </summary>
		[Description("OX_BIO")]
		OX_BIO = 5,

		/// <summary>
		/// BIORPT_LIQUID
		/// </summary>
		[Description("BIORPT_LIQUID")]
		BIORPT_LIQUID = 6,

		/// <summary>
		/// BIORPT_SOLID
		/// </summary>
		[Description("BIORPT_SOLID")]
		BIORPT_SOLID = 7,

		/// <summary>
		/// SOLID_DISPENSER
		/// </summary>
		[Description("SOLID_DISPENSER")]
		SOLID_DISPENSER = 8,

		/// <summary>
		/// SANITIZER
		/// </summary>
		[Description("SANITIZER")]
		SANITIZER = 9,

		/// <summary>
		/// NON_OX_BIO_GLUT
		/// </summary>
		[Description("NON_OX_BIO_GLUT")]
		NON_OX_BIO_GLUT = 10,

		/// <summary>
		/// SECONDARY_DISINFECTANT
		/// </summary>
		[Description(" SECONDARY_DISINFECTANT")]
		SECONDARY_DISINFECTANT = 12,

		/// <summary>
		/// COAGULANT
		/// </summary>
		[Description("COAGULANT")]
		COAGULANT = 13,

		/// <summary>
		/// FLOCULANT
		/// </summary>
		[Description("FLOCULANT")]
		FLOCULANT = 14,

		/// <summary>
		/// BLOWDOWN
		/// </summary>
		[Description("BLOWDOWN")]
		BLOWDOWN = 20,

		/// <summary>
		/// MAKEUP
		/// </summary>
		[Description("MAKEUP")]
		MAKEUP = 21,

		/// <summary>
		/// NCM
		/// </summary>
		[Description("NCM")]
		NCM = 22,

		/// <summary>
		/// NDM
		/// </summary>
		[Description("NDM")]
		NDM = 23,

		/// <summary>
		/// RTD
		/// </summary>
		[Description("RTD")]
		RTD = 24,

		/// <summary>
		/// TIMERS
		/// </summary>
		[Description("TIMERS")]
		TIMERS = 25,

		/// <summary>
		/// FLOW
		/// </summary>
		[Description("FLOW")]
		FLOW = 26,

		/// <summary>
		/// COUNTER
		/// </summary>
		[Description("COUNTER")]
		COUNTER = 27

	}
}
