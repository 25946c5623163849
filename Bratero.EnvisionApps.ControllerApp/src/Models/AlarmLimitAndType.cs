/*
 * Pairs a limit value with its type for alarm-limit editing. Only ChangedLimitValue raises
 * PropertyChanged, and only when the new string differs, so edits to ChangedLimitType reach a
 * bound view only on rebind.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class AlarmLimitAndType : INotifyPropertyChanged
    {
        string mChangedLimitValue;

        public AlarmLimitAndType()
        {
        }

        public string ChangedLimitValue
        {
            get
            {
                return mChangedLimitValue;
            }
            set
            {
                // String comparison is ordinal, so a change in letter case alone counts as a
                // change and notifies.
                if (mChangedLimitValue != value)
                {
                    mChangedLimitValue = value;
                    OnPropertyChanged();
                }
            }
        }
		public string ChangedLimitType { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
