using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Base.Aggregation
{
	/// <summary>
	/// The context point type
	/// </summary>
	public class ContextPointTypeSubType
	{
		/// <summary>
		/// The context point type
		/// </summary>
		public ContextPointType ContextPointType { get; set; }

		/// <summary>
		/// The context point sub type
		/// </summary>
		public ContextPointCommonSubType ContextPointSubType { get; set; }

		/// <summary>
		/// The context point sub type name
		/// </summary>
		public string ContextPointSubTypeName { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public ContextPointTypeSubType() { }

		/// <summary>
		/// ctor - 2 param
		/// </summary>
		/// <param name="contextPointType">Context Point Type Id</param>
		/// <param name="contextPointSubType">Context Point Sub Type Id</param>
		public ContextPointTypeSubType(int contextPointType, int contextPointSubType)
		{
			// The casts do not check the values, so integers outside either enum are kept as they
			// are.
			ContextPointType = (ContextPointType)contextPointType;
			ContextPointSubType = (ContextPointCommonSubType)contextPointSubType;
		}

		/// <summary>
		/// ctor - 3 param
		/// </summary>
		/// <param name="contextPointType">Context Point Type Id</param>
		/// <param name="contextPointSubType">Context Point Sub Type Id</param>
		/// <param name="contextPointSubTypeName">Context Point Sub Type Name</param>
		public ContextPointTypeSubType(int contextPointType, int contextPointSubType, string contextPointSubTypeName)
		{
			// Same unchecked casts as in the two-argument constructor, plus the sub type name.
			ContextPointType = (ContextPointType)contextPointType;
			ContextPointSubType = (ContextPointCommonSubType)contextPointSubType;
			ContextPointSubTypeName = contextPointSubTypeName;
		}
	}
}
