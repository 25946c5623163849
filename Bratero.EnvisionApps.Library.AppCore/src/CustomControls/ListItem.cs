/*
 * Row data for AutoComplete, which matches and shows Title and treats Id -1 as a placeholder row
 * rather than a real item.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using System.Runtime.CompilerServices;
	using Xamarin.Forms;

	public class ListItem
	{
		public long Id { get; set; }
		public string Title { get; set; }
		public ListItemType ItemType { get; set; }
	}
}
