/*
 * Observable settings record for one sub-configuration: its id, name, site and three flags. Each
 * setter stores the new value and raises PropertyChanged with its own property name, so bound
 * views refresh one field at a time. Setters return early when the value is unchanged, so
 * assigning the same value twice raises at most one notification.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class ConfigurationDetails : INotifyPropertyChanged
    {
        private Guid mSubConfigId;
        public Guid SubConfigId
        {
            get => mSubConfigId;
            set
            {
                // The early return means re-assigning an equal Guid raises no event and no
                // redundant listener work.
                if (mSubConfigId == value)
                    return;

                mSubConfigId = value;
                OnPropertyChanged();
            }
        }

        private string mSubConfigName;
        public string SubConfigName
        {
            get => mSubConfigName;
            set
            {
                // C# string equality compares contents, so setting an equal but different string
                // instance does not notify; changing from null to empty does.
                if (mSubConfigName == value)
                    return;

                mSubConfigName = value;
                OnPropertyChanged();
            }
        }

        private bool mIsInventory;
        public bool IsInventory
        {
            get => mIsInventory;
            set
            {
                if (mIsInventory == value)
                    return;

                mIsInventory = value;
                OnPropertyChanged();
            }
        }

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

        private bool mIsActive;
        public bool IsActive
        {
            get => mIsActive;
            set
            {
                if (mIsActive == value)
                    return;

                mIsActive = value;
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

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling setter's name, so each setter can
        /// call this without arguments and listeners receive, for example, "SiteId".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional skips raising when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
