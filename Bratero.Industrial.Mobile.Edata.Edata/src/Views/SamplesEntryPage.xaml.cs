/*
 * Code-behind for a samples entry page built around a grouped Telerik readings list. On each
 * appearance it binds to the view model and gives it two commands: one scrolls the list to a
 * focused measurement, the other adds a grouping keyed on the readings source. It then broadcasts
 * "OnPageAppearing". The back button is suppressed, and tapping the icon collapses or expands
 * every group.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using System;
using System.Linq;
using Telerik.Maui.Controls.Data;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;
#nullable disable
public partial class SamplesEntryPage : ContentPage
{
    SamplesEntryPageViewModel _viewModel;
    public SamplesEntryPage()
	{
		InitializeComponent();
		NavigationPage.SetHasNavigationBar(this, false);
	}

    void scrollItemToFocus(ContextPointAndMeasurement measurementDetails)
    {
        // The scroll is posted to the main thread, and any exception it throws is discarded.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            try
            {
                listViewMeasurementReadings.ScrollItemIntoView(measurementDetails, false);
            }
            catch (Exception)
            {
            }
        });
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // BindingContext must already be a SamplesEntryPageViewModel or this cast throws; every
        // appearance replaces both commands.
        _viewModel = (SamplesEntryPageViewModel)BindingContext;

        _viewModel.entryFocusedCommand = new Command<ContextPointAndMeasurement>((measurementDetails) =>
        {
            scrollItemToFocus(measurementDetails);
        });

        _viewModel.collectionGDescriptorsCommand = new Command((i) =>
        {
            // A descriptor is added only when the source has items and the list has none yet, so
            // repeated runs never stack groupings.
            if (_viewModel.CollectionMeasurementReadingsSource != null && _viewModel.CollectionMeasurementReadingsSource.Any()
            && !listViewMeasurementReadings.GroupDescriptors.Any())
            {
                listViewMeasurementReadings.GroupDescriptors.Add(new DelegateGroupDescriptor
                {
                    KeyLookup = new CustomIKeyLookup(_viewModel.CollectionMeasurementReadingsSource),
                });
            }
        });

        MessagingCenter.Send<ContentPage>(this, "OnPageAppearing");
    }

    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the back press as handled, so it never leaves the page.
        return true;
    }

    void TapGestureRecognizer_Tapped(Object sender, TappedEventArgs e)
    {
        if (_viewModel.MeasurementReadings != null)
        {
            Telerik.Maui.Data.IDataViewCollection dataViewCollections = listViewMeasurementReadings.GetDataView();


            // The icon's string form picks the action: the collapse icon collapses all groups and
            // switches to the expand icon.
            if (imgExpandAndCollapse.Source.ToString() == "File: CollapseAll.png")
            {
                imgExpandAndCollapse.Source = Microsoft.Maui.Controls.Application.Current.Resources["imgLExpandAll"].ToString();
                dataViewCollections.CollapseAll();
            }
            else
            {
                imgExpandAndCollapse.Source = Microsoft.Maui.Controls.Application.Current.Resources["imgLCollapseAll"].ToString();
                dataViewCollections.ExpandAll();
            }
        }
    }
}
