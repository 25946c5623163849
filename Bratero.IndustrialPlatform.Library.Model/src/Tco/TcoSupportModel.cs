/*
 * Carries the data of a support request: the user, recipient, subject, category, project and
 * device details, connection status, description, attached images and email send status with
 * timestamps. It also defines the lists of feedback categories and issue types that are handed to
 * the frontend. Both classes only hold data.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Users;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
	public class TcoSupport
	{

		/// <summary>
		/// Json.NET reads and writes this property under the JSON name "id".
		/// </summary>
		[JsonProperty("id")]
		public Guid Id { get; set; }
		public User UserDetails { get; set; }
		public string EmailTo { get; set; }
		public string Subject { get; set; }
		public string SubCategory { get; set; }
		public string IssueType { get; set; }
		public string CalculatorType { get; set; }
		public long AccountContextPointId { get; set; }
		public string PartitionBy { get; set; }
		public string ProjectName { get; set; }
		public Guid ProjectVersionId { get; set; }
		public string AppVersion { get; set; }
		public string DeviceType { get; set; }
		public string DeviceVersion { get; set; }
		public string ConnectionStatus { get; set; }
		public string AdditionalDescription { get; set; }
		public DateTime EmailSentDateTime { get; set; }
		public DateTime CreatedDateTime { get; set; }
		/// <summary>
		/// Null until assigned, like the other lists in this file.
		/// </summary>
		public List<ImageDetails> AttachedImages { get; set; }
		public bool EmailSent { get; set; }
		public void Validate()
		{

		}
	}

	/// <summary>
	/// Contains details to populate in the UI to display in the frontend
	/// </summary>
	public class TcoSupportDetails
	{
		public List<ResponseItem> FeedbackCategory { get; set; }
		public List<ResponseItem> IssueType { get; set; }
	}
}
