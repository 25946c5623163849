/*
 * Holds a compact view of a controller: ids, names and identifiers read from the controller, its
 * technology type, a next-gen flag, an optional child type, a status, a time zone byte, an IP
 * address and a platform. The two filling constructors assign the same fourteen properties in the
 * same way. Only the second also sets ControllerPlatform, which the first leaves null. Any change
 * to how one constructor converts a value must be made in both.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerLiteEntity
	{
		public int ControllerId { get; set; }
		public int FacilityId { get; set; }
		[StringLength(100)]
		public string ControllerName { get; set; }
		/// <summary>
		/// SerialNo and the other text fields without an attribute have no validation length limit,
		/// unlike ControllerName and IpAddress.
		/// </summary>
		public string SerialNo { get; set; }
		public string CustomerNameInController { get; set; }
		public string LocationNameInController { get; set; }
		public string ModelNo { get; set; }
		public string SystemName { get; set; }
		public ControllerTechnologyType ConTechId { get; set; }
		public bool IsNextGenController { get; set; }
		public ControllerTechnologyType? ChildType { get; set; }
		public A3DTStatus? A3DTStatus { get; set; }
		/// <summary>
		/// Stored as the raw byte passed in; no time zone lookup happens here.
		/// </summary>
		public byte? ControllerTimeZone { get; set; }
		[StringLength(50)]
		public string IpAddress { get; set; }
		public int? ControllerPlatform { get; set; }

		public ControllerLiteEntity()
		{
		}
		public ControllerLiteEntity(int controllerId, int facilityId, string controllerName, string serialNo,
			string customerNameInController,
			string locationNameInController, string modelNo, string systemName, short conTechId, bool? isNextGenController, short? childType,
			byte? a3DTStatus, byte? controllerTimeZone, string ipAddress)
		{
			this.ControllerId = controllerId;
			this.FacilityId = facilityId;
			this.ControllerName = controllerName;
			this.SerialNo = serialNo;
			this.CustomerNameInController = customerNameInController;
			this.LocationNameInController = locationNameInController;
			this.ModelNo = modelNo;
			this.SystemName = systemName;
			this.ConTechId = (ControllerTechnologyType) conTechId;
			// A null flag becomes false, so the property cannot tell an unknown value from an
			// explicit false: null gives false, and true gives true.
			this.IsNextGenController = isNextGenController.HasValue && isNextGenController.Value;
			// Nullable casts keep null as null and turn a number into the enum without checking
			// that it is defined. conTechId is cast non-nullably, so ConTechId always has a value.
			this.ChildType = (ControllerTechnologyType?) childType;
			this.A3DTStatus = (A3DTStatus?) a3DTStatus;
			this.ControllerTimeZone = controllerTimeZone;
			this.IpAddress = ipAddress;
		}
		public ControllerLiteEntity(int controllerId, int facilityId, string controllerName, string serialNo,
			string customerNameInController,
			string locationNameInController, string modelNo, string systemName, short conTechId, bool? isNextGenController, short? childType,
			byte? a3DTStatus, byte? controllerTimeZone, string ipAddress, int? controllerPlatform)
		{
			this.ControllerId = controllerId;
			this.FacilityId = facilityId;
			this.ControllerName = controllerName;
			this.SerialNo = serialNo;
			this.CustomerNameInController = customerNameInController;
			this.LocationNameInController = locationNameInController;
			this.ModelNo = modelNo;
			this.SystemName = systemName;
			this.ConTechId = (ControllerTechnologyType)conTechId;
			this.IsNextGenController = isNextGenController.HasValue && isNextGenController.Value;
			this.ChildType = (ControllerTechnologyType?)childType;
			this.A3DTStatus = (A3DTStatus?)a3DTStatus;
			this.ControllerTimeZone = controllerTimeZone;
			this.IpAddress = ipAddress;
			this.ControllerPlatform = controllerPlatform;
		}
	}
}
