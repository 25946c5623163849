/*
 * Observable record of one reading for a measurement instance and context point, carrying the
 * entered text, an optional numeric value, a timestamp and an annotation. Every setter returns
 * early when the new value equals the stored one, so PropertyChanged fires only on real changes
 * and two-way bindings don't loop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class MeasurementReading : INotifyPropertyChanged
    {
        private long mMeasurementInstanceId;
        public long MeasurementInstanceId
        {
            get => mMeasurementInstanceId;
            set
            {
                if (mMeasurementInstanceId == value)
                    return;
                mMeasurementInstanceId = value;
                OnPropertyChanged();
            }
        }
        private long mContextPointId;
        public long ContextPointId
        {
            get => mContextPointId;
            set
            {
                if (mContextPointId == value)
                    return;
                mContextPointId = value;
                OnPropertyChanged();
            }
        }
        private string mReadingValueText;
        public string ReadingValueText
        {
            get => mReadingValueText;
            set
            {
                // String == compares content ordinally, so an identical string from another
                // instance raises no event.
                if (mReadingValueText == value)
                    return;
                mReadingValueText = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Nullable, so a reading can have text but no number; the lifted == treats two nulls as
        /// equal and a null against a number as unequal.
        /// </summary>
        private double? mReadingValue;
        public double? ReadingValue
        {
            get => mReadingValue;
            set
            {
                if (mReadingValue == value)
                    return;
                mReadingValue = value;
                OnPropertyChanged();
            }
        }
        private DateTime mMeasurementInstanceDateTime;
        public DateTime MeasurementInstanceDateTime
        {
            get => mMeasurementInstanceDateTime;
            set
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and raises no event.
                if (mMeasurementInstanceDateTime == value)
                    return;
                mMeasurementInstanceDateTime = value;
                OnPropertyChanged();
            }
        }
        private string mAnnotation;
        public string Annotation
        {
            get => mAnnotation;
            set
            {
                if (mAnnotation == value)
                    return;
                mAnnotation = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
