/*
 * Describes one technology group: its id as an enum, a name, a display name and an active flag.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class TechnologyGroupEntity
	{
		public TechnologyGroupType TechGroupId { get; set; }
		[StringLength(100)]
		public string TechGroupName { get; set; }
		[StringLength(250)]
		public string DisplayName { get; set; }
		public bool IsActive { get; set; }

		public TechnologyGroupEntity()
		{
		}

		/// <summary>
		/// The short id is cast to TechnologyGroupType without checking that it is a defined
		/// member; isActive is a plain bool, so it is always true or false.
		/// </summary>
		public TechnologyGroupEntity(short techGroupId, string techGroupName, string displayName, bool isActive)
		{
			this.TechGroupId = (TechnologyGroupType) techGroupId;
			this.TechGroupName = techGroupName;
			this.DisplayName = displayName;
			this.IsActive = isActive;
		}
	}
}
