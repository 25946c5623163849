using System;
using System.Net;

namespace Bratero.CorePlatform.Library.Base.MultiConfig
{
	/// <summary>
	/// LiteConfigNotification
	/// </summary>
	public class LiteConfigNotification
	{ 
		/// <summary>
		///  Request Id
		/// </summary>
		public Guid RequestId { get; set; }

		/// <summary>
		/// LiteConfigRequestType 
		/// </summary>
		public LiteConfigRequestType LiteConfigRequestType { get; set; }

		/// <summary>
		///  LiteConfigRequestStatusType
		/// </summary>
		public LiteConfigRequestStatusType LiteConfigRequestStatusType { get; set; }

		/// <summary>
		///  LiteConfigResponseType
		/// </summary>
		public LiteConfigResponseType LiteConfigResponseType { get; set; }

		/// <summary>
		/// StatusCode
		/// </summary>
		public HttpStatusCode StatusCode { get; set; }

		/// <summary>
		/// File Name
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// RequestSourceType
		/// </summary>
		public RequestSourceType SourceType { get; set; }
	}
}
