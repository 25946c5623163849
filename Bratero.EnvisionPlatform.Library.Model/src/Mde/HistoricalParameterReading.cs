/*
 * Holds one historical reading, with a nullable numeric value, its text, a history text, a sample
 * date and an enabled flag, and raises PropertyChanged when the value, text, history text or
 * enabled flag is set so bound views can refresh.
 */
using System;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    public class HistoricalParameterReading : INotifyPropertyChanged
    {
        decimal? readingValue;
        string readingValueText;
        string historyReadingValue;

        /// <summary>
        /// An auto-property with no notification, so a date changed after construction does not
        /// reach listeners.
        /// </summary>
        public DateTime SampleCollectionDate { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public decimal? ReadingValue
        {
            get { return readingValue; }
            // Raises the event on every assignment, even when the new value equals the old one.
            set
            {
                readingValue = value;
                OnPropertyChanged(nameof(ReadingValue));
            }
        }

        public string ReadingValueText
        {
            get { return readingValueText; }
            set
            {
                readingValueText = value;
                OnPropertyChanged(nameof(ReadingValueText));
            }
        }

        public string HistoryReadingValue
        {
            get { return historyReadingValue; }
            set
            {
                historyReadingValue = value;
                OnPropertyChanged(nameof(HistoryReadingValue));
            }
        }

        bool isEnabled;
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// Leaves the value and texts null, the flag false and the date at DateTime.MinValue.
        /// </summary>
        public HistoricalParameterReading()
        {
        }

        public HistoricalParameterReading(decimal? readingValue, string readingValueText, bool isEnabled, DateTime sampleCollectionDate, string historyReadingValue)
        {
            // Assigns through the setters, but no handler can be attached yet, so these
            // notifications reach no one.
            ReadingValue = readingValue;
            ReadingValueText = readingValueText;
            IsEnabled = isEnabled;
            SampleCollectionDate = sampleCollectionDate;
            HistoryReadingValue = historyReadingValue;
        }
    }
}
