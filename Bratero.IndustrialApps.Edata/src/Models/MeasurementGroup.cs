/*
 * Groups ContextPointAndMeasurement items under a title and id as an observable range collection,
 * with an expanded flag and a footer height. The constructor fills the collection from the given
 * list through the base class and keeps that same list reference in MeasurementList. IsExpanded
 * and FooterGridHeight raise PropertyChanged through the event declared in this class; GroupTitle
 * and GroupId do not notify.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class MeasurementGroup : ObservableRangeCollection<ContextPointAndMeasurement>, INotifyPropertyChanged
    {
        public string GroupTitle
        {
            get;
            set;
        }
        public long GroupId
        {
            get;
            set;
        }
        /// <summary>
        /// Private auto-property serving as the backing store for IsExpanded.
        /// </summary>
        private bool mIsExpanded
        {
            get;
            set;
        }
        public bool IsExpanded
        {
            get
            {
                return this.mIsExpanded;
            }
            set
            {
                if (mIsExpanded == value)
                {
                    return;
                }

                mIsExpanded = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Backing store for FooterGridHeight. The height is kept as a string, so any text is
        /// stored and compared ordinally.
        /// </summary>
        private string mFooterGridHeight
        {
            get;
            set;
        }
        public string FooterGridHeight
        {
            get
            {
                return this.mFooterGridHeight;
            }
            set
            {
                if (mFooterGridHeight == value)
                {
                    return;
                }

                mFooterGridHeight = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Private setter, so only the constructor assigns it; it refers to the list passed in.
        /// </summary>
        public List<ContextPointAndMeasurement> MeasurementList
        {
            get;
            private set;
        }

        public MeasurementGroup(string groupTitle, long groupId, bool isExpanded, string footerGridHeight, List<ContextPointAndMeasurement> measurement) : base(measurement)
        {
            GroupTitle = groupTitle;
            GroupId = groupId;
            // This goes through the public setter. On a new object the stored value is false, so
            // passing true counts as a change, but no handler can be attached yet, so nothing is
            // heard.
            IsExpanded = isExpanded;
            FooterGridHeight = footerGridHeight;
            MeasurementList = measurement;
        }


        #region Event Handlers
        /// <summary>
        /// Declared here; OnPropertyChanged raises this event, and only IsExpanded and
        /// FooterGridHeight call it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Protected Methods
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
