/*
 * Builds the item layout for pending sync actions in code: a DataTemplate whose factory creates,
 * for each item, a three-row grid showing the site, then action and mode, then the created and
 * completion dates. Each detail cell is a label with a plain caption span followed by a bold span
 * bound to a property of the item. Colours switch with the app theme and are looked up by key,
 * first in the page's resources and then in the application's, so a key missing from both gives a
 * null colour.
 */
using System;
using System.Runtime.CompilerServices;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class PendingActionsPage : ContentPage
{
	public PendingActionsPage()
	{
		InitializeComponent();
	}

	// Item layout for a pending sync action: site on top, then action/mode and created/cancelled details.
	private DataTemplate CreatePendingActionTemplate()
	{
		// The lambda runs once for each item the template is realized for, so every item gets its
		// own controls, and bindings resolve against that item.
		return new DataTemplate(() =>
		{
			var root = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			root.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResourceColor("LWhite"), GetResourceColor("DBlack232323"));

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
			siteLabel.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("BlueDark"), GetResourceColor("DMercury"));
			siteGrid.Children.Add(siteLabel);
			root.Children.Add(siteGrid);

			// Rows 1 and 2 use the same two equal star columns, so action lines up above created
			// and mode above the completion date.
			var syncGrid = CreateHalfColumnsGrid();
			syncGrid.Padding = new Thickness(14, 0, 0, 0);
			Grid.SetRow(syncGrid, 1);
			Grid.SetColumn(syncGrid, 0);
			syncGrid.Children.Add(CreateDetailLabel(0, AppResources.txtAction, "SyncAction"));
			syncGrid.Children.Add(CreateDetailLabel(1, AppResources.txtMode, "SyncMode"));
			root.Children.Add(syncGrid);

			var datesGrid = CreateHalfColumnsGrid();
			datesGrid.Margin = new Thickness(14, 0, 0, 8);
			Grid.SetRow(datesGrid, 2);
			Grid.SetColumn(datesGrid, 0);
			datesGrid.Children.Add(CreateDetailLabel(0, AppResources.txtCreated, "CreatedOn"));
			datesGrid.Children.Add(CreateDetailLabel(1, AppResources.txtCancelledOn, "SyncActionCompletedOn"));
			root.Children.Add(datesGrid);

			return root;
		});
	}

	private static Grid CreateHalfColumnsGrid()
	{
		return new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
				new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) }
			}
		};
	}

	/// <summary>
	/// The column argument places the label in the grid (0 or 1 in the calls shown), and
	/// bindingPath is a property path on the item.
	/// </summary>
	private Label CreateDetailLabel(int column, string caption, string bindingPath)
	{
		var label = new Label
		{
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetColumn(label, column);
		label.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("LShuttleGray"), GetResourceColor("DMercury"));

		// Only the value span is bound, while the caption span keeps its fixed text.
		var valueSpan = new Span { FontAttributes = FontAttributes.Bold, FontSize = 10 };
		valueSpan.SetBinding(Span.TextProperty, bindingPath);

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

	private Color GetResourceColor(string key)
	{
		// Page resources take precedence over application ones, and the ?. with == true treats a
		// missing Application.Current as not found instead of throwing.
		if (Resources.TryGetValue(key, out var value) || Application.Current?.Resources.TryGetValue(key, out value) == true)
		{
			// The as cast turns a found value that is not a Color into null.
			return value as Color;
		}
		return null;
	}
}
