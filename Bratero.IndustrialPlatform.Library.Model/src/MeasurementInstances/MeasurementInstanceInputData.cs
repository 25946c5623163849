/*
 * Holds a context point id and a measurement id with StuiId, StuiTypeId, measurement source and
 * origin type, the last four as plain ints.
 */
using Bratero.CorePlatform.Library.Base.EData;
using Bratero.IndustrialPlatform.Library.Base.Telemetry;
using Newtonsoft.Json;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
	public class MeasurementInstanceInputData
	{
		public long ContextPointId { get; set; }
		public long MeasurementId { get; set; }
		public int StuiId { get; set; }
		public int StuiTypeId { get; set; }
		public int MeasurementSource { get; set; }
		public int OriginType { get; set; }
	}
}
