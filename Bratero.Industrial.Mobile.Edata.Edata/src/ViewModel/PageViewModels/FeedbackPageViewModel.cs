/*
 * Holds the title and the feedback address the feedback page binds to; the constructor reports the
 * screen name itself, not in a navigation callback, and builds the Uri from a constant.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Prism.Navigation;
using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    public class FeedbackPageViewModel : ViewModelBase, INavigationAware
    {
        private EdataAppDiagnosticServices mAppDiagnostics;

        private Uri mUserVoiceSourceURL;

        public Uri UserVoiceSourceURL
        {
            get
            {
                return mUserVoiceSourceURL;
            }
            set
            {
                mUserVoiceSourceURL = value;
                RaisePropertyChanged(nameof(UserVoiceSourceURL));
            }
        }

        public FeedbackPageViewModel(
            INavigationService navigationService, EdataAppDiagnosticServices appDiagnosticsService) : base(navigationService, appDiagnosticsService)
        {
            mAppDiagnostics = appDiagnosticsService;
            Title = "UserVoice feedback";
            mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_USERVOICE_FEEDBACK_SCREEN);
            // new Uri throws UriFormatException if the constant is not a valid absolute address,
            // which would make construction of this view model fail.
            UserVoiceSourceURL = new Uri(EdataConstants.USERVOICE_MDEAPP_SOURCE_URL);
        }
    }
}
