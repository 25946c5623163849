/*
 * Sets up the sites page. The constructor loads the XAML layout, makes the injected view model the
 * binding source, and then fills that view model's site list with a fixed set of ten entries. The
 * nested Site type holds the name and address for each entry.
 */
using Bratero.Industrial.Mobile.Edata.Edata.ViewModels;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class SitesPage : ContentPage
{
	public SitesPage(SitesPageViewModel viewModel)
	{
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model, so the Sites list
        // assigned below is reached through it.
        BindingContext = viewModel;
        // Ten separate Site instances are built, all with identical name and address values.
        List<Site> sites = new List<Site>()
        {
            new Site()
            {
                Name = "Site 1",
                Address = "Address",
                
            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            },
            new Site()
            {
                Name = "Site 1",
                Address = "Address",

            }
        };
        // Replaces whatever list the view model held with this new one rather than adding to it.
        viewModel.Sites = sites;
    }
    /// <summary>
    /// Plain holder with settable properties; both are non-null here only because every entry above
    /// sets them.
    /// </summary>
    public class Site
    {
        public string Name { get; set; } 
        public string Address { get; set; }
    }

    private async void NameEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
    }
}
