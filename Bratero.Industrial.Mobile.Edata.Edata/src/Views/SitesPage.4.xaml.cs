/*
 * Builds, in code, the row template for a Telerik list of sites. Each row is a three-column grid
 * with a favourite marker, a red pending-submissions mark, the site name, a last-sync line and a
 * sync-status area. Text and visibility come from bindings on the row's item. Colours and images
 * come from theme-aware lookups through FindResource. A tappable arrow area and the status area
 * are shown or hidden by DataTriggers from CreateHideTrigger, most of which watch the Text of one
 * shared status label.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls.Compatibility.DataControls.ListView;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SitesPage : ContentPage
{
	public SitesPage()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Builds a new visual tree on each call. syncStatusType is created first because triggers on
	/// two other grids bind to its Text; it is only added to statusGrid near the end.
	/// </summary>
	private ListViewTemplateCell CreateSiteItemTemplate()
	{
		var syncStatusType = new Label
		{
			FontAttributes = FontAttributes.Bold,
			FontSize = 10,
			HorizontalOptions = LayoutOptions.EndAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		// Column 1 here is the second auto column of statusGrid, beside the busy indicator that
		// sits in column 0.
		Grid.SetColumn(syncStatusType, 1);
		syncStatusType.SetBinding(Label.TextProperty, new Binding("SiteSyncStatusType"));
		// SetAppTheme uses the first value in the light theme and the second in the dark theme; a
		// key FindResource cannot find gives null for that theme.
		syncStatusType.SetAppTheme(Label.TextColorProperty, FindResource("LShuttleGray"), FindResource("DMercury"));

		// Star widths are proportions: on a 400-unit-wide row the columns get 40, 300 and 60
		// units.
		var siteGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			},
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(0.1, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.75, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.15, GridUnitType.Star))
			}
		};
		siteGrid.SetAppTheme(VisualElement.BackgroundColorProperty, FindResource("LWhite"), FindResource("DBlack232323"));

		var favouriteImage = new Image
		{
			Margin = new Thickness(14, 8, 0, 0),
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(favouriteImage, 0);
		Grid.SetColumn(favouriteImage, 0);
		favouriteImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFavourite"));
		favouriteImage.SetAppTheme(Image.SourceProperty, FindResource("imgFavoriteGrey"), FindResource("imgFavoritewhite"));
		siteGrid.Children.Add(favouriteImage);

		var pendingLabel = new Label
		{
			Margin = new Thickness(14, 0, 0, 8),
			AutomationId = "lblConfigPendingSubmissions",
			FontSize = 16,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Text = "(i)",
			TextColor = Colors.Red,
			VerticalOptions = LayoutOptions.EndAndExpand
		};
		Grid.SetRow(pendingLabel, 1);
		Grid.SetColumn(pendingLabel, 0);
		pendingLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPendingSubmissions"));
		siteGrid.Children.Add(pendingLabel);

		var siteNameLabel = new Label
		{
			Margin = new Thickness(0, 6, 0, 0),
			FontSize = 15,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.StartAndExpand
		};
		Grid.SetRow(siteNameLabel, 0);
		Grid.SetColumn(siteNameLabel, 1);
		siteNameLabel.SetBinding(Label.TextProperty, new Binding("SiteDisplayText"));
		siteNameLabel.SetAppTheme(Label.TextColorProperty, FindResource("BlueDark"), FindResource("DMercury"));
		siteGrid.Children.Add(siteNameLabel);

		var arrowGrid = new Grid();
		Grid.SetRow(arrowGrid, 0);
		Grid.SetRowSpan(arrowGrid, 2);
		Grid.SetColumn(arrowGrid, 2);
		var tapGesture = new TapGestureRecognizer();
		tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedSitesCommand", source: FindByName("SitesListPage")));
		tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		arrowGrid.GestureRecognizers.Add(tapGesture);
		// Each trigger hides the arrow area while its watched value equals the given one, so any
		// single match hides it. For example, status text "Pending" matches the second trigger,
		// and the arrow disappears and cannot be tapped. The comparison is against the label's
		// Text, so item values must display exactly as these strings.
		arrowGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "0"));
		arrowGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "Pending"));
		arrowGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "InProgress"));
		// This trigger watches the item's LastSiteSyncDateTime directly instead of the label, and
		// hides the arrow when it equals the localized no-history text.
		arrowGrid.Triggers.Add(CreateHideTrigger(new Binding("LastSiteSyncDateTime"), AppResources.txtNoHistory));

		// The path data is parsed at runtime with the invariant converter and stretched uniformly
		// into a 22 by 22 box, so the large raw coordinates do not set its size.
		var arrowPath = new Microsoft.Maui.Controls.Shapes.Path
		{
			Margin = new Thickness(0, 0, 14, 0),
			Aspect = Stretch.Uniform,
			Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M 106.601 490 412.15 245.004 106.601 0 77.85 35.856 338.702 245.004 77.85 454.159 Z"),
			HeightRequest = 22,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			WidthRequest = 22
		};
		arrowPath.SetAppTheme(Shape.FillProperty, FindResource("BlueDark"), FindResource("DMercury"));
		arrowGrid.Children.Add(arrowPath);
		siteGrid.Children.Add(arrowGrid);

		var syncGrid = new Grid
		{
			Margin = new Thickness(0, 0, 0, 8),
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(0.65, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.35, GridUnitType.Star))
			}
		};
		Grid.SetRow(syncGrid, 1);
		Grid.SetColumn(syncGrid, 1);

		var lastSyncDateTime = new Label
		{
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetColumn(lastSyncDateTime, 0);
		lastSyncDateTime.SetAppTheme(Label.TextColorProperty, FindResource("LShuttleGray"), FindResource("DMercury"));
		// Only this span is bound, so the fixed AppResources.txtLastSync prefix span keeps its
		// text and the value follows LastSiteSyncDateTime.
		var lastSyncValueSpan = new Span
		{
			FontAttributes = FontAttributes.Bold,
			FontSize = 10
		};
		lastSyncValueSpan.SetBinding(Span.TextProperty, new Binding("LastSiteSyncDateTime"));
		lastSyncDateTime.FormattedText = new FormattedString
		{
			Spans =
			{
				new Span { FontSize = 10, Text = AppResources.txtLastSync },
				lastSyncValueSpan
			}
		};
		syncGrid.Children.Add(lastSyncDateTime);

		var statusGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.EndAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Auto)
			}
		};
		Grid.SetColumn(statusGrid, 1);
		// The status area hides on "0", "Completed", "Cancelled" or "Failed", so it stays visible
		// for "Pending" or "InProgress", which are exactly the states where the arrow is hidden.
		statusGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "0"));
		statusGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "Completed"));
		statusGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "Cancelled"));
		statusGrid.Triggers.Add(CreateHideTrigger(new Binding("Text", source: syncStatusType), "Failed"));

		// IsBusy is fixed at true; the spinner is shown or hidden only through the triggers on
		// statusGrid.
		var busyIndicator = new Telerik.Maui.Controls.RadBusyIndicator
		{
			AnimationContentHeightRequest = 20,
			AnimationContentWidthRequest = 20,
			AnimationType = Telerik.Maui.Controls.AnimationType.Animation9,
			HorizontalOptions = LayoutOptions.EndAndExpand,
			IsBusy = true,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		busyIndicator.SetAppTheme(Telerik.Maui.Controls.RadBusyIndicator.AnimationContentColorProperty, FindResource("LBlue1367B8"), FindResource("DMercury"));
		statusGrid.Children.Add(busyIndicator);
		statusGrid.Children.Add(syncStatusType);
		syncGrid.Children.Add(statusGrid);
		siteGrid.Children.Add(syncGrid);

		return new ListViewTemplateCell { View = siteGrid };
	}

	/// <summary>
	/// The trigger targets Grid, which matches both callers. While the bound value equals value,
	/// IsVisible is set to false; when it stops matching, the setter is undone.
	/// </summary>
	private static DataTrigger CreateHideTrigger(BindingBase binding, object value)
	{
		var trigger = new DataTrigger(typeof(Grid))
		{
			Binding = binding,
			Value = value
		};
		trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
		return trigger;
	}

	/// <summary>
	/// Checks this page's Resources first, then those of the current application, and returns null
	/// if neither has the key or there is no current application.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
