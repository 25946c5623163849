/*
 * Observable record of one sync action tied to a site: its id, the site's id and display text,
 * mode and action names, created, modified, started and completed times, a status, and whether it
 * can be cancelled. The times, mode and action are plain strings, so this model applies no date or
 * ordering rules to them. Each setter returns early on an equal value, so PropertyChanged fires
 * once per actual change.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class SyncActionDetails : INotifyPropertyChanged
    {
        private long mSyncActionId;
        public long SyncActionId
        {
            get => mSyncActionId;
            set
            {
                // Long ids compare by value, so reassigning the same id stays silent, while any
                // other value, including 0, notifies.
                if (mSyncActionId == value)
                    return;
                mSyncActionId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// SiteId and SiteDisplayText are stored independently; changing one does not update the
        /// other.
        /// </summary>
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
        /// Compared as text, so the same moment written in two formats counts as a change and
        /// raises the event.
        /// </summary>
        private string mCreatedOn;
        public string CreatedOn
        {
            get => mCreatedOn;
            set
            {
                if (mCreatedOn == value)
                    return;
                mCreatedOn = value;
                OnPropertyChanged();
            }
        }

        private string mSyncMode;
        public string SyncMode
        {
            get => mSyncMode;
            set
            {
                if (mSyncMode == value)
                    return;
                mSyncMode = value;
                OnPropertyChanged();
            }
        }

        private string mSyncAction;
        public string SyncAction
        {
            get => mSyncAction;
            set
            {
                if (mSyncAction == value)
                    return;
                mSyncAction = value;
                OnPropertyChanged();
            }
        }

        private string mSyncActionModifiedOn;
        public string SyncActionModifiedOn
        {
            get => mSyncActionModifiedOn;
            set
            {
                if (mSyncActionModifiedOn == value)
                    return;
                mSyncActionModifiedOn = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each timestamp setter stands alone, and no setter checks one time against another.
        /// </summary>
        private string mSyncActionStartedOn;
        public string SyncActionStartedOn
        {
            get => mSyncActionStartedOn;
            set
            {
                if (mSyncActionStartedOn == value)
                    return;
                mSyncActionStartedOn = value;
                OnPropertyChanged();
            }
        }

        private string mSyncActionCompletedOn;
        public string SyncActionCompletedOn
        {
            get => mSyncActionCompletedOn;
            set
            {
                if (mSyncActionCompletedOn == value)
                    return;
                mSyncActionCompletedOn = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Changing SyncStatus does not touch CanCancelSyncAction; each raises an event only for
        /// itself, so a view bound to both needs both set.
        /// </summary>
        private SyncActionStatusType mSyncStatus;
        public SyncActionStatusType SyncStatus
        {
            get => mSyncStatus;
            set
            {
                if (mSyncStatus == value)
                    return;
                mSyncStatus = value;
                OnPropertyChanged();
            }
        }
        private bool mCanCancelSyncAction;
        public bool CanCancelSyncAction
        {
            get => mCanCancelSyncAction;
            set
            {
                if (mCanCancelSyncAction == value)
                    return;
                mCanCancelSyncAction = value;
                OnPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each event carries exactly one property name; no setter raises a notification for any
        /// other property.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
