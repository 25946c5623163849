/*
 * Builds the recommendation page and readies it for display. The constructor loads the XAML
 * layout, logs a page-open analytics event, binds the page to a view model from the app locator
 * and stores the page in AddRecommendationPage. It then sets the problem and recommended-action
 * frames to the same starting height. The fields keep width and height values, a tap flag, an
 * index and a list of list-view groups.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Microsoft.AppCenter.Analytics;
using Bratero.EnvisionApps.Library.AppCore;
using View = Bratero.EnvisionApps.ControllerApp.Constants.View;
using Event = Bratero.EnvisionApps.ControllerApp.Constants.Event;
using Bratero.EnvisionApps.Library.AppCore.UWP.Model;
using System.Collections.Generic;
using System.Linq;
using Telerik.XamarinForms.DataControls.ListView;
using Page = Bratero.EnvisionApps.ControllerApp.Constants.Page;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Application.Helpers;
using Bratero.EnvisionApps.ControllerApp.Constants;
using TapGestureRecognizer = Xamarin.Forms.TapGestureRecognizer;
using Font = Xamarin.Forms.Font;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// IRM Recommendation Page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationPage : ContentPageBase
    {
        bool _actionsTakenTapped = false;
        readonly double actionimpacts_MinWidth = 100;
        readonly double actionstatus_MinWidth = 40;
        readonly double actionsTaken_MinWidth = 100;
        readonly double ownernames_MinWidth = 60;
        readonly double recommendedAction_MinWidth = 200;
        /// <summary>
        /// The constructor gives this 65 height to both the problem frame and the
        /// recommended-action frame.
        /// </summary>
        readonly double recommendedActionFrame_Height = 65;
        readonly double recommendedActionFrame_MaxHeight = 150;
        readonly double actionFrame_Height = 100;
        readonly double actionFrame_MaxHeight = 200;
        private int actionsTakenCurrentindex = 0;
        List<Telerik.XamarinForms.DataControls.ListView.RadListViewGroup> actionTakenGroups = new List<Telerik.XamarinForms.DataControls.ListView.RadListViewGroup>();
        /// <summary>
        ///   Initializes a new instance of the <see cref="RecommendationPage" /> class.
        /// </summary>
        public RecommendationPage()
        {
            InitializeComponent();
            // The event name is the PageOpen constant joined directly to the page name, with no
            // separator between them.
            Analytics.TrackEvent(string.Concat(Event.PageOpen, Page.RecommendationPage));
            // Bindings declared in the XAML resolve against the view model instance that
            // App.Locator returns.
            BindingContext = App.Locator.RecommendationInfoViewModel;
            // Code that reads AddRecommendationPage can reach this page instance.
            AddRecommendationPage = this;
            // The named frames exist only after InitializeComponent has run, so their heights are
            // set after that call.
            problemFrame.HeightRequest = recommendedActionFrame_Height;
            recommendedActionFrame.HeightRequest = recommendedActionFrame_Height;
        }
    }
}
