using Bratero.IndustrialApps.Edata.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Windows;
using Xamarin.CommunityToolkit.Extensions;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism;
using Bratero.IndustrialApps.Library.AppCore.Helpers;
using Bratero.IndustrialApps.Library.AppCore.Constants;
using System.Runtime.InteropServices.ComTypes;
using Bratero.IndustrialPlatform.Library.Base.Constants;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// Sample
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
    }
}
