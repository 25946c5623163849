/*
 * Shows a sites list with no navigation bar and passes search text to the bound view model's
 * FilterSitesCommand. It clears the search on appearing and intercepts the back button.
 */
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.LocalizationResourses;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class SitesPage : ContentPage
{
    public SitesPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        searchEntry.Text = string.Empty;
    }

    protected override bool OnBackButtonPressed()
    {
        MessagingCenter.Send<ContentPage>(this, "OnBackClicked");
        // Returning true blocks the default back navigation, so subscribers to "OnBackClicked"
        // decide what happens instead.
        return true;
    }

    private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
    {
        lstSites.EndItemSwipe(false);
    }

    private void searchEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        string searchText = e.NewTextValue;
        // Null text is skipped; the cast throws unless BindingContext is a SitesPageViewModel.
        if (searchText != null)
        {
            ((SitesPageViewModel)BindingContext).FilterSitesCommand.Execute(searchText);
        }
    }

    private void ClearTextTapped(object sender, TappedEventArgs e)
    {
        searchEntry.Text = string.Empty;
        ((SitesPageViewModel)BindingContext).FilterSitesCommand.Execute(string.Empty);
    }
}
