/*
 * A MasterDetailPage that lets callers announce navigation: InvokePageChanged raises PageChanged
 * with the page's Type.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using System;

	using Xamarin.Auth;
	using Xamarin.Forms;
	public class ExtendedMasterDetailPage : MasterDetailPage
	{
		public event EventHandler<PageChangedEventArgs> PageChanged;

		public void InvokePageChanged(Type page)
		{
			this.PageChanged?.Invoke(this, new PageChangedEventArgs() { Page = page });
		}

	}

	public class PageChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The type passed to InvokePageChanged.
		/// </summary>
		public Type Page { get; set; }
	}
}
