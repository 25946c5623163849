/*
 * Maps a controller under a parent controller: the parent id with its tag, the child controller id
 * with a parameter tag, and an optional product stream index that stays null when not given.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerDeviceMappingEntity
	{
		public int ParentControllerId { get; set; }
		/// <summary>
		/// Neither tag has a StringLength limit.
		/// </summary>
		public string Tag { get; set; }
		public int ControllerId { get; set; }
		public string ParameterTag { get; set; }
		public short? ProductStreamIndex { get; set; }

		public ControllerDeviceMappingEntity()
		{
		}
		public ControllerDeviceMappingEntity(int parentControllerId, string tag, int controllerId, string parameterTag, 
			short? productStreamIndex)
		{
			this.ParentControllerId = parentControllerId;
			this.Tag = tag;
			this.ControllerId = controllerId;
			this.ParameterTag = parameterTag;
			this.ProductStreamIndex = productStreamIndex;
		}
	}
}
