/*
 * Holds the feedback page's title and the Uri the view loads for user feedback. The screen-name
 * metric is reported once per view model instance, from the constructor. The Uri is built there
 * from a constant.
 */
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Xamarin.Essentials;
using Prism.Commands;
using Prism.Navigation;
using Bratero.IndustrialApps.Edata.Resources;
using System;

namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    public class FeedbackPageViewModel : ViewModelBase, INavigationAware
    {
        #region Fields
        private IAppDiagnosticsService mAppDiagnostics;
        private Uri mUserVoiceSourceURL;
        #endregion

        #region Properties
        public Uri UserVoiceSourceURL
        {
            get => mUserVoiceSourceURL;
            set
            {
                mUserVoiceSourceURL = value;
                RaisePropertyChanged(nameof(UserVoiceSourceURL));
            }
        }
        #endregion

        #region Constructor
        public FeedbackPageViewModel(INavigationService navigationService, IAppDiagnosticsService appDiagnosticsService) : base(navigationService, appDiagnosticsService)
        {
            this.mAppDiagnostics = appDiagnosticsService;
            this.Title = "UserVoice feedback";
            this.mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_USERVOICE_FEEDBACK_SCREEN);
            // new Uri throws UriFormatException if the constant is not a valid absolute URI, which
            // would fail construction of the view model.
            UserVoiceSourceURL = new Uri(EdataConstants.USERVOICE_MDEAPP_SOURCE_URL);
        }
        #endregion
    }
}
