// Stand-in for Prism.Forms' assembly attributes: the XAML namespaces the apps' XAML names.
using Xamarin.Forms;

// xmlns:prism="http://prismlibrary.com"
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Behaviors")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Unity")]
// App.xaml roots name PrismApplication in the real "Prism.Unity.Forms" assembly; here it lives in this one.
[assembly: XmlnsDefinition("clr-namespace:Prism.Unity;assembly=Prism.Unity.Forms", "Prism.Unity")]
