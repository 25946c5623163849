/*
 * Holds the record of one data collector node: identity and contact fields, hardware and software
 * versions, cellular details, a status, readings such as temperature and battery voltage, a time
 * zone, and audit fields for creation and modification. Every field except Id is nullable or a
 * string, so unknown values stay null; Id is a plain int.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class DataCollectorEntity
	{
		public int Id { get; set; }
		public int? ControllerId { get; set; }
		[StringLength(150)]
		public string NodeName { get; set; }
		[StringLength(50)]
		public string PhoneNumber { get; set; }
		public DateTime? LastCall { get; set; }
		/// <summary>
		/// A length of int.MaxValue corresponds to an unbounded column.
		/// </summary>
		[StringLength(int.MaxValue)]
		public string Comments { get; set; }
		[StringLength(50)]
		public string NodeType { get; set; }
		[StringLength(50)]
		public string NodeSerial { get; set; }
		[StringLength(50)]
		public string MobileIP { get; set; }
		/// <summary>
		/// The CreatedOn/CreatedBy and ModifiedOn/ModifiedBy pairs are filled only from the
		/// constructor arguments or the setters; nothing here updates them when other fields
		/// change.
		/// </summary>
		public DateTime? CreatedOn { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? ModifiedOn { get; set; }
		public int? ModifiedBy { get; set; }
		[StringLength(50)]
		public string NodeMac { get; set; }
		[StringLength(50)]
		public string FirmwareVer { get; set; }
		[StringLength(50)]
		public string PythonVer { get; set; }
		[StringLength(50)]
		public string Imsi { get; set; }
		[StringLength(50)]
		public string CellSignal { get; set; }
		[StringLength(50)]
		public string CellTower { get; set; }
		/// <summary>
		/// Kept as the raw byte given; no meaning is attached to its values here.
		/// </summary>
		public byte? Status { get; set; }
		/// <summary>
		/// Nullable, so an absent parent id is null rather than zero.
		/// </summary>
		public int? ParentId { get; set; }
		public double? Temperature { get; set; }
		public double? BatteryVoltage { get; set; }
		public byte? TimeZoneId { get; set; }
		[StringLength(50)]
		public string Mcc { get; set; }
		[StringLength(50)]
		public string Mnc { get; set; }
		[StringLength(64)]
		public string NggModel { get; set; }

		public DataCollectorEntity(){}
		/// <summary>
		/// Assigns each of the 27 parameters to the property of the same name, in declaration
		/// order, without validation or trimming. Many are strings next to other strings, so two
		/// swapped arguments still compile and silently land in the wrong fields.
		/// </summary>
		public DataCollectorEntity(int id, int? controllerId, string nodeName, string phoneNumber, DateTime? lastCall,
			string comments, string nodeType, string nodeSerial, string mobileIP, DateTime? createdOn, int? createdBy,
			DateTime? modifiedOn, int? modifiedBy, string nodeMac, string firmwareVer, string pythonVer, string imsi,
			string cellSignal, string cellTower, byte? status, int? parentId, double? temperature, double? batteryVoltage,
			byte? timeZoneId, string mcc, string mnc, string nggModel)
		{
			this.Id = id;
			this.ControllerId = controllerId;
			this.NodeName = nodeName;
			this.PhoneNumber = phoneNumber;
			this.LastCall = lastCall;
			this.Comments = comments;
			this.NodeType = nodeType;
			this.NodeSerial = nodeSerial;
			this.MobileIP = mobileIP;
			this.CreatedOn = createdOn;
			this.CreatedBy = createdBy;
			this.ModifiedOn = modifiedOn;
			this.ModifiedBy = modifiedBy;
			this.NodeMac = nodeMac;
			this.FirmwareVer = firmwareVer;
			this.PythonVer = pythonVer;
			this.Imsi = imsi;
			this.CellSignal = cellSignal;
			this.CellTower = cellTower;
			this.Status = status;
			this.ParentId = parentId;
			this.Temperature = temperature;
			this.BatteryVoltage = batteryVoltage;
			this.TimeZoneId = timeZoneId;
			this.Mcc = mcc;
			this.Mnc = mnc;
			this.NggModel = nggModel;
		}
	}
}
