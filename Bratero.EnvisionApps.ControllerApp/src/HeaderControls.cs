using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Tab header look of the list pages' tabs (App's "HeaderControlTemplate"): the title with a
    /// selection bar, built by <see cref="App.CreateTabTemplate"/>. Its bindings are template
    /// bindings to the tab header item it is the template of.
    /// </summary>
    public class HeaderControl : ContentView
    {
        public HeaderControl()
        {
            Content = (View)App.CreateTabTemplate().CreateContent();
        }
    }

    /// <summary>
    /// Tab header of the user profile page's tabs; same look as <see cref="HeaderControl"/>.
    /// </summary>
    public class UserProfileHeaderControl : HeaderControl
    {
    }

    /// <summary>
    /// Alarms tab header: the tab's icon (by selection) over its title.
    /// </summary>
    public class IOSHeaderControlAlarms : ContentView
    {
        public IOSHeaderControlAlarms()
        {
            var resources = Application.Current.Resources;
            var image = new Image();
            image.SetBinding(Image.SourceProperty, new TemplateBinding("IsSelected",
                converter: (IValueConverter)resources["caTabImageSetConverter"], converterParameter: "Alarms"));
            var title = new Label
            {
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
                FontFamily = (string)resources["SegoeUISemiboldFont"]
            };
            title.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
            title.SetBinding(Label.TextColorProperty, new TemplateBinding("IsSelected",
                converter: (IValueConverter)resources["caTabTextColorForConverter"]));
            Content = new StackLayout
            {
                Padding = new Thickness(0, 8, 0, 8),
                Children = { image, title }
            };
        }
    }

    /// <summary>
    /// Customers tab header, built by <see cref="App.CreateCustomersTabTemplate"/>.
    /// </summary>
    public class IOSHeaderControlCustomers : ContentView
    {
        public IOSHeaderControlCustomers()
        {
            Content = (View)((App)Application.Current).CreateCustomersTabTemplate().CreateContent();
        }
    }

    /// <summary>
    /// Sites tab header, built by <see cref="App.CreateSitesTabHeaderTemplate"/>.
    /// </summary>
    public class IOSHeaderControlSites : ContentView
    {
        public IOSHeaderControlSites()
        {
            Content = (View)((App)Application.Current).CreateSitesTabHeaderTemplate().CreateContent();
        }
    }

    /// <summary>
    /// Programs tab header, built by <see cref="App.LoadProgramsTabHeader"/>.
    /// </summary>
    public class IOSHeaderControlPrograms : ContentView
    {
        public IOSHeaderControlPrograms()
        {
            Content = ((App)Application.Current).LoadProgramsTabHeader();
        }
    }

    /// <summary>
    /// Controllers tab header, built by <see cref="App.CreateControllersTab"/>.
    /// </summary>
    public class IOSHeaderControlControllers : ContentView
    {
        public IOSHeaderControlControllers()
        {
            Content = ((App)Application.Current).CreateControllersTab();
        }
    }
}
