/*
 * A ContentPage that exposes two click events; OnInfo and OnCmv raise them with null arguments, so
 * handlers must not read the args.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using System;

	using Xamarin.Auth;
	using Xamarin.Forms;

	public class ExtendedPage : ContentPage
	{
		public event EventHandler OnInfoClick;
		public event EventHandler OnCmvClick;

		public void OnInfo()
		{
			this.OnInfoClick?.Invoke(this, null);
		}

		public void OnCmv()
		{
			this.OnCmvClick?.Invoke(this, null);
		}
	}
}
