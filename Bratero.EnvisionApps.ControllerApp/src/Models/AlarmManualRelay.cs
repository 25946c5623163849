/*
 * Models one relay offered for manual override from an alarm, with its state, a duration split
 * into hour and minute strings, and the colour of its enable/disable text. Every property except
 * RelayId and RelayName raises PropertyChanged through OnPropertyChanged, and only when the value
 * actually changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
	public class AlarmManualRelay : INotifyPropertyChanged
	{
		private Color mEnableDisableTextColor;
		string mRelayState;
		string mDurationInHours;
		string mDurationInMinutes;
		bool mIsEnableDurationInHours;

		public AlarmManualRelay()
		{
		}

		/// <summary>
		/// The colour goes through the property setter, but no handler can be attached yet, so the
		/// event reaches no one; RelayState and both durations start null.
		/// </summary>
		public AlarmManualRelay(string relayId, string relayName, Color enableDisableTextColor)
		{
			RelayId = relayId;
			RelayName = relayName;
			EnableDisableTextColor = enableDisableTextColor;
		}

		public string RelayId { get; set; }
		public string RelayName { get; set; }
		public string RelayState
		{
			get
			{
				return mRelayState;
			}
			set
			{
				if (mRelayState != value)
				{
					mRelayState = value;
					OnPropertyChanged();
				}
			}
		}
		public string DurationInHours
		{
			get
			{
				return mDurationInHours;
			}
			set
			{
				if (mDurationInHours != value)
				{
					mDurationInHours = value;
					OnPropertyChanged();
				}
			}
		}
		public string DurationInMinutes
		{
			get
			{
				return mDurationInMinutes;
			}
			set
			{
				if (mDurationInMinutes != value)
				{
					mDurationInMinutes = value;
					OnPropertyChanged();
				}
			}
		}
		public Color EnableDisableTextColor
		{
			get
			{
				return mEnableDisableTextColor;
			}
			set
			{
				// Color is a value type compared by its components, so assigning an equal colour
				// built separately raises nothing.
				if (mEnableDisableTextColor != value)
				{
					mEnableDisableTextColor = value;
					OnPropertyChanged();
				}
			}
		}
		public bool IsEnableDurationInHours
		{
			get
			{
				return mIsEnableDurationInHours;
			}
			set
			{
				if (mIsEnableDurationInHours != value)
				{
					mIsEnableDurationInHours = value;
					OnPropertyChanged();
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
