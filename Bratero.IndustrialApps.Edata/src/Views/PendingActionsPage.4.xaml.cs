using Bratero.CorePlatform.Library.Base.Interfaces.Logging;
using Bratero.CorePlatform.Library.Base.Logging;
using Prism.Unity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Bratero.IndustrialApps.Edata.Helper;
using Bratero.IndustrialApps.Edata.Services;
using Bratero.IndustrialApps.Edata.Models.PendingActions;
using Bratero.IndustrialPlatform.Library.Base.Interfaces.Logging;
using Bratero.IndustrialPlatform.Library.Base.Resources;
using Bratero.IndustrialPlatform.Library.Model.TLM.Entity;
using Bratero.Model.Common;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// Pending Actions Page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PendingActionsPage : ContentPage
    {
        #region Services and Properties
        /// <summary>
        /// Local Reference of TemplateHelper 
        /// </summary>
        private TemplateHelper templateHelper = new TemplateHelper();

        /// <summary>
        /// Local instance of PendingActionService
        /// </summary>
        private PendingActionService pendingActionService;


        #endregion
        /// <summary>         
        /// Local instance of LogHelper         
        /// </summary>         
        private ILoggingService logger = ContainerLocator.Container.Resolve<ILoggingService>();
    }
}
