/*
 * Describes one controller technology: its id as an enum, several names limited by validation
 * lengths, sort and flag values, an optional technology group, and system type numbers. Most
 * values are nullable and are stored as given. Only the id and the group are converted from shorts
 * to enums.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerTechnologyEntity
	{
		public ControllerTechnologyType ConTechId { get; set; }
		[StringLength(50)]
		public string ConTechName { get; set; }
		public bool? HasDate { get; set; }
		public short? SortOrder { get; set; }
		public bool? CustomFlag { get; set; }
		[StringLength(5)]
		public string ConTechNameShort { get; set; }
		[StringLength(50)]
		public string ConTechNameDesc { get; set; }
		[StringLength(50)]
		public string DisplayName { get; set; }
		/// <summary>
		/// Null when the constructor receives no group.
		/// </summary>
		public TechnologyGroupType? TechGroupId { get; set; }
		public int? EcpSystemType { get; set; }
		public int? EcpSubSystemType { get; set; }
		public bool IsNextGenSupported { get; set; }
		public bool? IsConnectIcon { get; set; }
		public bool ShowSystemFlag { get; set; }

		public ControllerTechnologyEntity()
		{
		}
		/// <summary>
		/// Three flags are plain bools and are always set; the other nullable values stay null when
		/// null is passed.
		/// </summary>
		public ControllerTechnologyEntity(short conTechId, string conTechName, bool? hasDate, short? sortOrder, bool? customFlag,
			string conTechNameShort, string conTechNameDesc, string displayName, short? techGroupId, int? ecpSystemType, int? ecpSubSystemType,
			bool isNextGenSupported, bool? isConnectIcon, bool showSystemFlag)
		{
			this.ConTechId = (ControllerTechnologyType)conTechId;
			this.ConTechName = conTechName;
			this.HasDate = hasDate;
			this.SortOrder = sortOrder;
			this.CustomFlag = customFlag;
			this.ConTechNameShort = conTechNameShort;
			this.ConTechNameDesc = conTechNameDesc;
			this.DisplayName = displayName;
			// Skipping the cast on null leaves TechGroupId at its default null; a value is cast to
			// the enum without checking that it is defined.
			if(techGroupId != null)
				this.TechGroupId = (TechnologyGroupType?) techGroupId;
			this.EcpSystemType = ecpSystemType;
			this.EcpSubSystemType = ecpSubSystemType;
			this.IsNextGenSupported = isNextGenSupported;
			this.IsConnectIcon = isConnectIcon;
			this.ShowSystemFlag = showSystemFlag;
		}
	}
}
