/*
 * Groups the parameter readings and comments captured at one collection time into a document that
 * Newtonsoft.Json writes with its Id under "id", with PartitionBy carried alongside. The date,
 * time and visibility setters raise PropertyChanged on every assignment, even when the value is
 * unchanged, so bound views refresh on each set. The two constructors leave different states: the
 * parameterless one creates empty lists and a blank general comment, while the list-taking one
 * assigns a new Guid and the given list but leaves GeneralComment and SamplePointComments null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    public class ReadingCollection : INotifyPropertyChanged
    {
        private bool parameterReadingsVisible;
        private DateTime collectionDate;
        private TimeSpan time;
        private bool isGeneralCommentVisible;

        [JsonProperty("id")]
        public Guid Id { get; set; }
        public string PartitionBy { get; set; }
        public int? ConfigId { get; set; }
        public DateTime ReadingCreatedDate { get; set; }
        public Comment GeneralComment { get; set; }
        public List<Comment> SamplePointComments { get; set; }
        public List<ParameterReading> ParameterReadings { get; set; }

        /// <summary>
        /// Observable Property to show or hide Parameter readings
        /// </summary>
        public bool ParameterReadingsVisible
        {
            get { return parameterReadingsVisible; }
            set
            {
                parameterReadingsVisible = value;
                OnPropertyChanged("ParameterReadingsVisible");
            }
        }

        /// <summary>
        /// Contains Collection Date and Time combined
        /// </summary>
        public DateTime CollectionDateTime { get; set; }

        /// <summary>
        /// Contain Collection Date only
        /// </summary>
        public DateTime CollectionDate
        {
            // Only the date part is returned, so a value set at 14:30 on some day reads back as
            // midnight of that day; the stored time portion is kept but never exposed here.
            get { return collectionDate.Date; }
            set { collectionDate = value; OnPropertyChanged("CollectionDate"); }
        }

        /// <summary>
        /// Contains Collection Time only
        /// </summary>
        public TimeSpan Time
        {
            get { return time; }
            set
            {
                time = value;
                OnPropertyChanged("Time");
            }
        }

        public bool IsGeneralCommentVisible
        {
            get { return isGeneralCommentVisible; }
            set
            {
                isGeneralCommentVisible = value;
                OnPropertyChanged("IsGeneralCommentVisible");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ReadingCollection()
        {
            SamplePointComments = new List<Comment>();
            ParameterReadings = new List<ParameterReading>();
            GeneralComment = new Comment();
        }

        public ReadingCollection(List<ParameterReading> parameterReadings, string partitionBy)
        {
            // A fresh Guid per call, so two collections built from the same readings still get
            // distinct ids.
            Id = Guid.NewGuid();
            PartitionBy = partitionBy;
            // The caller's list reference is stored as is, so later changes to that list show up
            // in this collection.
            ParameterReadings = parameterReadings;
        }

    }
}
