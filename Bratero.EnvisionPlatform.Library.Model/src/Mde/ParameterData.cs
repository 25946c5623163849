/*
 * Holds one parameter reading with its context (facility, user, device, account identifiers, image
 * type) and raises PropertyChanged only for ReadingValue, ImagePath and IsAutoCaptured. Those
 * three setters compare against the stored field first and notify only on a real change, so
 * assigning the same value again fires nothing; every other property is a plain auto-property that
 * raises no notification.
 */
using Bratero.EnvisionPlatform.Library.Base.Mde;
using Bratero.IndustrialPlatform.Library.Base.Edata;
using System;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    public class ParameterData : INotifyPropertyChanged
    {
        private decimal? mReadingValue;
        private string mImagePath;
        private bool? isAutoCaptured;


        public event PropertyChangedEventHandler PropertyChanged;

        public ParameterData()
        {

        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public DateTime CreatedOn { get; set; }

        public int FacilityID { get; set; }

        public long UserID { get; set; }

        public long ContextPointID { get; set; }

        public int ParamaterEntryID { get; set; }

        public string EmailAddress { get; set; }

        public string UnitOfMeasure { get; set; }

        public string DeviceID { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        public RapidBioBlobImageType ImageType { get; set; }

        public decimal? ReadingValue
        {
            get { return mReadingValue; }
            set
            {
                // Lifted comparison on decimal?: null to null counts as unchanged, while null to 0
                // counts as a change, so clearing a reading notifies subscribers.
                if (mReadingValue != value)
                {
                    mReadingValue = value;
                    OnPropertyChanged("ReadingValue");
                }
            }
        }

        /// <summary>
        /// Has no backing field or notification, so a binding on AABRatio is not refreshed when it
        /// changes.
        /// </summary>
        public decimal? AABRatio { get; set; }

        public string ImagePath
        {
            get
            {
                return mImagePath;
            }
            set
            {
                // String != compares contents, so assigning an equal path held in a different
                // string instance raises no event.
                if (mImagePath != value)
                {
                    mImagePath = value;
                    OnPropertyChanged("ImagePath");
                }
            }
        }

        public bool? IsAutoCaptured
        {
            get { return isAutoCaptured; }
            set
            {
                if (isAutoCaptured != value)
                {
                    isAutoCaptured = value;
                    OnPropertyChanged("IsAutoCaptured");
                }
            }
        }
    }
}
