/*
 * Observable view of one site: id, display text, last sync time kept as a string, favourite and
 * pending-submission flags, and a sync status. Each setter compares before storing, so assigning
 * the current value neither writes nor notifies.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class SiteDetails : INotifyPropertyChanged
    {
        private long mSiteId;
        public long SiteId
        {
            get => mSiteId;
            set
            {
                if (mSiteId == value)
                    return;
                mSiteId = value;
                OnPropertyChanged();
            }
        }

        private string mSiteDisplayText;
        public string SiteDisplayText
        {
            get => mSiteDisplayText;
            set
            {
                if (mSiteDisplayText == value)
                    return;
                mSiteDisplayText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Held as a string, so this model does no date parsing or formatting; whatever text is
        /// assigned is stored and compared as-is.
        /// </summary>
        private string mLastSiteSyncDateTime;
        public string LastSiteSyncDateTime
        {
            get => mLastSiteSyncDateTime;
            set
            {
                if (mLastSiteSyncDateTime == value)
                    return;
                mLastSiteSyncDateTime = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bool flags notify only when they flip; setting true twice raises one event.
        /// </summary>
        private bool mIsFavourite;
        public bool IsFavourite
        {
            get => mIsFavourite;
            set
            {
                if (mIsFavourite == value)
                    return;
                mIsFavourite = value;
                OnPropertyChanged();
            }
        }

        private bool mHasPendingSubmissions;
        public bool HasPendingSubmissions
        {
            get => mHasPendingSubmissions;
            set
            {
                if (mHasPendingSubmissions == value)
                    return;
                mHasPendingSubmissions = value;
                OnPropertyChanged();
            }
        }
        private SyncActionStatusType mSiteSyncStatusType;
        public SyncActionStatusType SiteSyncStatusType
        {
            get => mSiteSyncStatusType;
            set
            {
                // Enum == compares underlying values, so two enum names that share a value count
                // as equal.
                if (mSiteSyncStatusType == value)
                    return;
                mSiteSyncStatusType = value;
                OnPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// ?.Invoke reads the handler once, so a subscriber removed concurrently can't cause a null
        /// call between the check and the invoke.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
