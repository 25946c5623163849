/*
 * Builds in code the item layout for a list of pending sync actions. The layout is a four-row,
 * two-column grid: the first column shows the site and three detail rows, and the second holds a
 * cancel image. LoadDataTemplate assembles it from CreateDetailGrid rows filled with
 * CreateDetailLabel caption/value labels. Colors and images come from FindResource as a light/dark
 * pair chosen by app theme. Text and visibility are bound by property name to each item's binding
 * context.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class PendingActionsPage : ContentPage
{
	private object LoadDataTemplate()
	{
		var itemGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			},
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(0.85, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.15, GridUnitType.Star))
			}
		};
		itemGrid.SetAppTheme<object>(VisualElement.BackgroundColorProperty, FindResource("LWhite"), FindResource("DBlack232323"));

		var siteGrid = new Grid { Padding = new Thickness(14, 0, 0, 0) };
		Grid.SetRow(siteGrid, 0);
		Grid.SetColumn(siteGrid, 0);
		var siteLabel = new Label
		{
			Margin = new Thickness(0, 8, 0, 0),
			FontSize = 15,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		siteLabel.SetBinding(Label.TextProperty, "SiteDisplayText");
		siteLabel.SetAppTheme<object>(Label.TextColorProperty, FindResource("BlueDark"), FindResource("DMercury"));
		siteGrid.Children.Add(siteLabel);
		itemGrid.Children.Add(siteGrid);

		var cancelGrid = new Grid();
		Grid.SetRow(cancelGrid, 0);
		// Spanning three rows covers rows 0–2, so the cancel image sits beside the site, action
		// and created rows but not the started row.
		Grid.SetRowSpan(cancelGrid, 3);
		Grid.SetColumn(cancelGrid, 1);
		cancelGrid.SetBinding(VisualElement.IsVisibleProperty, "CanCancelSyncAction");
		var cancelTap = new TapGestureRecognizer();
		// The command is taken from SyncActionsListPage's BindingContext because the item's own
		// context is the action itself; the "." parameter then hands that action to the command.
		cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteActionCommand", source: SyncActionsListPage));
		cancelTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
		cancelGrid.GestureRecognizers.Add(cancelTap);
		var cancelImage = new Image
		{
			Margin = new Thickness(14, 0, 0, 0),
			AutomationId = "imgCancelSyncAction",
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.Center
		};
		cancelImage.SetAppTheme<object>(Image.SourceProperty, FindResource("imgLCancel"), FindResource("imgDCancel"));
		cancelGrid.Children.Add(cancelImage);
		itemGrid.Children.Add(cancelGrid);

		var actionGrid = CreateDetailGrid(1);
		actionGrid.Padding = new Thickness(14, 0, 0, 0);
		actionGrid.Children.Add(CreateDetailLabel(0, AppResources.txtAction, "SyncAction"));
		actionGrid.Children.Add(CreateDetailLabel(1, AppResources.txtMode, "SyncMode"));
		itemGrid.Children.Add(actionGrid);

		var createdGrid = CreateDetailGrid(2);
		createdGrid.Margin = new Thickness(14, 0, 0, 8);
		createdGrid.Children.Add(CreateDetailLabel(0, AppResources.txtCreated, "CreatedOn"));
		createdGrid.Children.Add(CreateDetailLabel(1, AppResources.txtStatus, "SyncStatus"));
		itemGrid.Children.Add(createdGrid);

		var startedGrid = CreateDetailGrid(3);
		startedGrid.Margin = new Thickness(14, 0, 0, 8);
		startedGrid.Children.Add(CreateDetailLabel(0, AppResources.txtStarted, "SyncActionStartedOn"));
		itemGrid.Children.Add(startedGrid);

		return itemGrid;
	}

	/// <summary>
	/// Gives two equal halves inside column 0 of the item grid; callers fill column 0 and column 1
	/// with detail labels.
	/// </summary>
	private static Grid CreateDetailGrid(int row)
	{
		var grid = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
			}
		};
		Grid.SetRow(grid, row);
		Grid.SetColumn(grid, 0);
		return grid;
	}

	/// <summary>
	/// Each label reads as a plain caption followed by the bold bound value, for example txtAction
	/// then the SyncAction text, both at size 10.
	/// </summary>
	private Label CreateDetailLabel(int column, string caption, string valuePath)
	{
		var label = new Label
		{
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetColumn(label, column);
		label.SetAppTheme<object>(Label.TextColorProperty, FindResource("LShuttleGray"), FindResource("DMercury"));

		var valueSpan = new Span { FontAttributes = FontAttributes.Bold, FontSize = 10 };
		valueSpan.SetBinding(Span.TextProperty, valuePath);
		label.FormattedText = new FormattedString
		{
			Spans =
			{
				new Span { FontSize = 10, Text = caption },
				valueSpan
			}
		};
		return label;
	}

	/// <summary>
	/// Page-level resources win over application-level ones with the same key; a key found in
	/// neither yields null.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		// Comparing with true turns the null produced when Application.Current is null into the
		// not-found case.
		return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
	}
}
