/*
 * Maps one context id to a pair of device identifiers, a platform device id and an application
 * device id, each limited to 256 characters by validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class GatewayDeviceMapEntity
	{
		public long ContextId { get; set; }
		[StringLength(256)]
		public string PlatformDeviceId { get; set; }
		[StringLength(256)]
		public string ApplicationDeviceId { get; set; }

		public GatewayDeviceMapEntity()
		{
		}
		/// <summary>
		/// Nothing here ties the two ids together or rejects null.
		/// </summary>
		public GatewayDeviceMapEntity(long contextId, string platformDeviceId, string applicationDeviceId)
		{
			this.ContextId = contextId;
			this.PlatformDeviceId = platformDeviceId;
			this.ApplicationDeviceId = applicationDeviceId;
		}
	}
}
