/*
 * Supplies the Prism application's login navigation and builds the header view for a tab template.
 * NavigateToLogin sends the navigation service to the login page. CreateTabTemplateContent builds
 * a grid holding a selection underline and a centred title, both bound to the templated parent's
 * IsSelected and Text properties.
 */
namespace Bratero.EnvisionApps.ControllerApp
{
	#region Using Directives

	using Bratero.EnvisionApps.ControllerApp.Views;
	using Bratero.EnvisionApps.Library.AppCore.Dependencies;
	using Bratero.EnvisionApps.Library.AppCore.Pages;
	using Bratero.CybeDor.Azure.Core.Library.Model;
	using Bratero.CybeDor.Azure.Core.Library.Model.Data;
	using Plugin.Multilingual;
	using Prism.Unity;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	#endregion Using Directives

	#region Public Class

	/// <summary>
	/// Override PrismApplication
	/// </summary>	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class App : PrismApplication, ILoginProvider
	{
		#region Methods

		/// <summary>
		/// Constructor of App.cs
		/// </summary>
		/// <param name="platformInitializer">platformInitializer.</param>
		public App(IPlatformInitializer platformInitializer = null)
			: base(platformInitializer)
		{
		}


		/// <summary>
		/// Interface method, Navigates to LoginPage
		/// </summary>
		public void NavigateToLogin()
		{
			// The returned task is not awaited, so this method returns before navigation
			// completes.
			NavigationService.NavigateAsync(PageNames.LoginPage);
		}

		/// <summary>
		/// Builds the content of the tab header template: an underline shown for the
		/// selected tab and a centred title.
		/// </summary>
		/// <returns>The root view of the template.</returns>
		internal View CreateTabTemplateContent()
		{
			// No rows or columns are defined, so the bar and the stack share the one cell and
			// overlap, with the bar drawn at the bottom edge.
			var grid = new Grid
			{
				BackgroundColor = Color.Transparent
			};

			var selectionBar = new BoxView
			{
				BackgroundColor = Color.White,
				VerticalOptions = LayoutOptions.End,
				HeightRequest = 2d
			};
			// TemplateBinding resolves against the templated parent, so the underline shows only
			// while that parent's IsSelected is true.
			selectionBar.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSelected"));
			grid.Children.Add(selectionBar);

			var stack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0d, 20d, 0d, 20d)
			};

			var lblTemplateTab = new Label
			{
				StyleId = "lblTemplateTab",
				AutomationId = "lblAlarmsHeaderTitle",
				FontSize = 16d,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			lblTemplateTab.SetBinding(Label.TextProperty, new TemplateBinding("Text"));

			// The font is applied only when the resource exists; otherwise the label keeps its
			// default font.
			if (Resources.TryGetValue("SegoeUISemiboldFont", out var fontFamily))
			{
				lblTemplateTab.FontFamily = (string)fontFamily;
			}

			// If the key is missing, textColorConverter stays null and the binding gets no
			// converter; otherwise the converter also receives the label itself as its parameter.
			Resources.TryGetValue("caTabTextColorForConverter", out var textColorConverter);
			lblTemplateTab.SetBinding(
				Label.TextColorProperty,
				new TemplateBinding(
					"IsSelected",
					converter: textColorConverter as IValueConverter,
					converterParameter: lblTemplateTab));

			stack.Children.Add(lblTemplateTab);
			grid.Children.Add(stack);

			return grid;
		}

		#endregion Methods
	}

	#endregion Public Class
}
