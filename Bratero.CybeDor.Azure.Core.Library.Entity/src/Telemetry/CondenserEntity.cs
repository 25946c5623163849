/*
 * Holds one condenser unit: its context id, the facility it belongs to, a unit name limited to 256
 * characters by validation, an asset Guid and a creation time.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class CondenserEntity
	{
		public long ContextId { get; set; }
		public int FacilityId { get; set; }
		[StringLength(256)]
		public string UnitName { get; set; }
		public Guid AssetGuid { get; set; }
		public DateTime CreatedOnUtc { get; set; }

		public CondenserEntity(){}
		/// <summary>
		/// Stores createdOnUtc as given; its DateTime.Kind is neither changed nor checked.
		/// </summary>
		public CondenserEntity(long contextId, int facilityId, string unitName, Guid assetGuid, DateTime createdOnUtc)
		{
			this.ContextId = contextId;
			this.FacilityId = facilityId;
			this.UnitName = unitName;
			this.AssetGuid = assetGuid;
			this.CreatedOnUtc = createdOnUtc;
		}
	}
}
