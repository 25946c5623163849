/*
 * Turns swipes on the content panel into showing or hiding a sidebar, with one rule set for
 * landscape and another for a visible sites list.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Prism.Navigation;
using Microsoft.Maui;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SitesPage : ContentPage
{

    public SitesPage()
    {
        InitializeComponent();
    }

    void OnContentPanelSwiped(object sender, SwipedEventArgs e)
    {
        if (IsLandscapeMode())
        {
            // A left swipe opens the sidebar only when HeightRequest is exactly 0 or the close
            // label shows.
            if (e.Direction == SwipeDirection.Left && ((this.HeightRequest == 0) || SidebarCloseLabel.IsVisible))
            {
            ShowSidebar();
        }

        else if (e.Direction == SwipeDirection.Right)
        {
                HideSidebar();
        }

        }

        // This is not an else branch, so in landscape with the list visible both blocks act on one
        // swipe, and this one runs last.
        if (sitesListPage.IsVisible)
        {
            if (e.Direction == SwipeDirection.Left)
            {
                HideSidebar();
            }
            else if (e.Direction == SwipeDirection.Right && (this.HeightRequest == 0))
            {
                ShowSidebar();
            }
        }
    }
}
