/*
 * Holds the display state of one context point: its id and name, whether it is expanded, whether
 * its comment is shown, and the annotation text. Each setter returns early when the value is
 * unchanged. Otherwise it stores the value and raises PropertyChanged through OnPropertyChanged,
 * with the property's name supplied by CallerMemberName.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class MeasurementContextPoint : INotifyPropertyChanged
    {
        #region Private Properties

        private long mContextPointId;
        private string mContextPointName;
        /// <summary>
        /// Both flags start false, so setting false on a new object raises no notification.
        /// </summary>
        private bool mIsContextPointExpanded;
        private bool mIsCommentVisible;
        private string mAnnotation;

        #endregion

        #region Public Properties

        public long ContextPointId
        {
            get
            {
                return mContextPointId;
            }
            set
            {
                if (mContextPointId == value)
                {
                    return;
                }

                mContextPointId = value;
                OnPropertyChanged();
            }
        }
        public string ContextPointName
        {
            get
            {
                return mContextPointName;
            }
            set
            {
                // Strings compare ordinally by value: an equal string raises nothing, while null
                // to any text, or any text to null, notifies.
                if (mContextPointName == value)
                {
                    return;
                }

                mContextPointName = value;
                OnPropertyChanged();
            }
        }
        public bool IsContextPointExpanded
        {
            get
            {
                return mIsContextPointExpanded;
            }
            set
            {
                if (mIsContextPointExpanded == value)
                {
                    return;
                }

                mIsContextPointExpanded = value;
                OnPropertyChanged();
            }
        }
        public bool IsCommentVisible
        {
            get
            {
                return mIsCommentVisible;
            }
            set
            {
                if (mIsCommentVisible == value)
                {
                    return;
                }

                mIsCommentVisible = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Not cleared when IsCommentVisible goes false; the text and the flag change separately.
        /// </summary>
        public string Annotation
        {
            get
            {
                return mAnnotation;
            }
            set
            {
                if (mAnnotation == value)
                {
                    return;
                }

                mAnnotation = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Event Handlers

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Protected Methods
        /// <summary>
        /// With no subscribers the null-conditional Invoke does nothing, so the setters can be used
        /// before any view binds to the object.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
