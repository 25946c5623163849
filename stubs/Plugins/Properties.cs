// Stand-in for the XAML namespace of FreshEssentials: the apps' XAML names its real assembly
// ("clr-namespace:FreshEssentials;assembly=FreshEssentials"), whose types live in this assembly.
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:FreshEssentials;assembly=FreshEssentials", "FreshEssentials")]
