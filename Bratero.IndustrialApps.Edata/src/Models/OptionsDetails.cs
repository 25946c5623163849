/*
 * Observable description of one option within an option group: its ids, name and resource name.
 * Each setter skips equal values and otherwise raises PropertyChanged, named through
 * CallerMemberName.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class OptionsDetails : INotifyPropertyChanged
    {
        private long mOptionGroupId;
        public long OptionGroupId
        {
            get => mOptionGroupId;
            set
            {
                if (mOptionGroupId == value)
                    return;
                mOptionGroupId = value;
                OnPropertyChanged();
            }
        }
        private int mOptionId;
        public int OptionId
        {
            get => mOptionId;
            set
            {
                if (mOptionId == value)
                    return;
                mOptionId = value;
                OnPropertyChanged();
            }
        }
        private string mOptionName;
        public string OptionName
        {
            get => mOptionName;
            set
            {
                // Null to null stays silent; text to null, or null to text, raises the event.
                if (mOptionName == value)
                    return;
                mOptionName = value;
                OnPropertyChanged();
            }
        }
        private string mOptionResourceName;
        public string OptionResourceName
        {
            get => mOptionResourceName;
            set
            {
                if (mOptionResourceName == value)
                    return;
                mOptionResourceName = value;
                OnPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass no argument;
        /// being virtual, subclasses can hook or reroute notifications.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
