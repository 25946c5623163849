/*
 * Describes one controller parameter: its id, two short XML names, a primary and an optional
 * secondary sequence and data category, the controller technology it belongs to, and a tag name.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerParameterEntity
	{
		public int ParameterId { get; set; }
		[StringLength(10)]
		public string XmlName { get; set; }
		[StringLength(10)]
		public string AltXmlName { get; set; }
		public int Sequence { get; set; }
		public int? Sequence2 { get; set; }
		public DataCategory DataCategory { get; set; }
		public DataCategory? DataCategory2 { get; set; }
		public ControllerTechnologyType ConTech { get; set; }
		[StringLength(100)]
		public string TagName { get; set; }

		public ControllerParameterEntity(){ }
		/// <summary>
		/// Takes narrow types (a short id, byte sequences and byte categories) and widens them into
		/// int and enum properties; for example, a sequence byte of 7 becomes the int 7.
		/// </summary>
		public ControllerParameterEntity(short parameterId, string xmlName, string altXmlName, byte sequence, byte? sequence2, 
			byte dataCategory, byte? dataCategory2, short conTechId, string tagName)
		{
			this.ParameterId = parameterId;
			this.XmlName = xmlName;
			this.AltXmlName = altXmlName;
			this.Sequence = sequence;
			this.Sequence2 = sequence2;
			this.DataCategory = (DataCategory) dataCategory;
			// When dataCategory2 is null the assignment is skipped and DataCategory2 keeps its
			// default null. Otherwise the value is cast without checking that it is a defined
			// member.
			if(dataCategory2 != null)
				this.DataCategory2 = (DataCategory)dataCategory2;
			this.ConTech = (ControllerTechnologyType) conTechId;
			this.TagName = tagName;
		}
	}
}
