using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Model;
using Bratero.IndustrialApps.Edata.Controls;
using Bratero.IndustrialApps.Edata.Interface;
using Bratero.IndustrialApps.Edata.ViewModels;
using Bratero.IndustrialApps.Library.AppCore;
using Bratero.IndustrialPlatform.Library.Entity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// Sample Entry Page Deatil Page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
    }
}
