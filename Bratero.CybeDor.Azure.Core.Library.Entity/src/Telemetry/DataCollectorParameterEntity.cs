/*
 * Describes one data collector parameter: its id, a name, a frequency and a data type held as
 * text, and a tag name, with each string capped by a validation length.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class DataCollectorParameterEntity
	{
		public int ParameterId { get; set; }
		[StringLength(800)]
		public string ParameterName { get; set; }
		[StringLength(20)]
		public string ParameterFrequency { get; set; }
		[StringLength(50)]
		public string ParameterDataType { get; set; }
		[StringLength(100)]
		public string TagName { get; set; }

		public DataCollectorParameterEntity(){}
		/// <summary>
		/// Stores the arguments as given; the length limits are checked only where DataAnnotations
		/// validation runs, not here.
		/// </summary>
		public DataCollectorParameterEntity(int parameterId, string parameterName, string parameterFrequency,
			string parameterDataType, string tagName)
		{
			this.ParameterId = parameterId;
			this.ParameterName = parameterName;
			this.ParameterFrequency = parameterFrequency;
			this.ParameterDataType = parameterDataType;
			this.TagName = tagName;
		}
	}
}
