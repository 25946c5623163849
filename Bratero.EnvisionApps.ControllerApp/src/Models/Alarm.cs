/*
 * Holds one alarm row for binding in the app's lists. It is filled either by the parameterless
 * constructor plus setters, or by the main constructor, which also derives the display strings.
 * Only IsSnooze, AlarmLimits, ListviewHeight, FavoriteImageSource and SnoozeImageSource raise
 * PropertyChanged, all through OnPropertyChanged. Every other property is a plain auto-property,
 * so a bound view sees later changes to those only when it rebinds.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
	public class Alarm : INotifyPropertyChanged
	{
		bool mIsSnooze;
		ObservableCollection<AlarmLimitAndType> mAlarmLimits;
		int mListviewHeight;
		string mFavoriteImageSource;
		string mSnoozeImageSource;

		public Alarm()
		{

		}

		/// <summary>
		/// Thresholds default to 0 rather than null when omitted, but an explicit null argument
		/// keeps them null. FacilityID, ConTechID, IsFavorite and the customer and controller text
		/// fields are not set here and stay at their defaults.
		/// </summary>
		public Alarm(int alarmID, string alarmName, string alarmLimitValueUnit, string alarmValueUnit, string dateTime, AlarmCriticality? alarmCriticality,
	   string alarmUnit, double? thresholdLowLimit = 0, double? thresholdHighLimit = 0, int parameterId = 0, string offTime = null,
	   int controllerId = 0, bool isHistorical = false)
		{
			this.AlarmID = alarmID;
			this.AlarmName = alarmName;
			this.AlarmLimitValueUnit = alarmLimitValueUnit;
			this.AlarmNameValueUnit = alarmName;
			// Starts empty so AlarmValueUnit is never null when no unit is given;
			// AlarmNameValueUnit then stays the bare name.
			this.AlarmValueUnit = "";
            if(!string.IsNullOrEmpty(alarmValueUnit))
            {
				// For name "Chlorine" and unit " ppm", the label becomes "Chlorine ( ppm)" while
				// AlarmValueUnit is trimmed to "ppm", so only the stored unit loses surrounding
				// spaces.
				this.AlarmNameValueUnit = string.Format(alarmName + " (" + alarmValueUnit + ")");
				this.AlarmValueUnit = alarmValueUnit.Trim();
			}
			this.DateTime = dateTime;
			this.OffTime = offTime;
			this.ControllerId = controllerId;
			this.Criticality = alarmCriticality;
			this.AlarmUnit = alarmUnit;
			this.ThresholdLowLimit = thresholdLowLimit;
			this.ThresholdHighLimit = thresholdHighLimit;
			this.ParameterID = parameterId;
			this.IsHistorical = isHistorical;
		}
		public int AlarmID { get; set; }
		public int FacilityID { get; set; }
		public int ConTechID { get; set; }
		public int ParameterID { get; set; }
		public string CustomerName { get; set; }
		public string CityState { get; set; }
		public string ControllerNameSerialNumber { get; set; }
		public string ControllerSerialNumber { get; set; }
		public string AlarmNameValueUnit { get; set; }
		/// <summary>
		/// This string property shares its name with System.DateTime, which is why AlarmDateTime
		/// below spells the type out in full.
		/// </summary>
		public string DateTime { get; set; }
		public bool IsSacTeamResponse { get; set; }
		public bool IsAcknowledged { get; set; }
		public event PropertyChangedEventHandler PropertyChanged;
		public AlarmCriticality? Criticality { get; set; }
		public double? ThresholdLowLimit { get; set; }
		public double? ThresholdHighLimit { get; set; }
		public bool IsSnooze
		{
			get
			{
				return mIsSnooze;
			}
			set
			{
				if (mIsSnooze != value)
				{
					mIsSnooze = value;
					// Passes the name as a literal, unlike the other setters, so renaming the
					// property needs this string changed too.
					OnPropertyChanged("IsSnooze");
				}
			}
		}
		public bool IsFavorite { get; set; }
		public string AlarmName { get; set; }
		public string AlarmLimitValueUnit { get; set; }
		public string ControllerTimeZoneName { get; set; }
		public string AlarmValueUnit { get; set; }
		public ObservableCollection<AlarmLimitAndType> AlarmLimits
		{
			get
			{
				return mAlarmLimits;
			}
			set
			{
				if (mAlarmLimits != value)
				{
					mAlarmLimits = value;
					OnPropertyChanged();
				}
			}
		}
		public string OffTime { get; set; }
		public int ControllerId { get; set; }
		public bool IsSacController { get; set; }
		public bool IsControllerNextGen { get; set; }
		public string AlarmUnit { get; set; }
		public int ListviewHeight
		{
			get
			{
				return mListviewHeight;
			}
			set
			{
				// No equality check here, so assigning the same height still raises
				// PropertyChanged.
				mListviewHeight = value;
				OnPropertyChanged();
			}
		}
		public string FavoriteImageSource
		{
			get
			{
				return mFavoriteImageSource;
			}
			set
			{
				if (mFavoriteImageSource != value)
				{
					mFavoriteImageSource = value;
					OnPropertyChanged();
				}
			}
		}
		public string SnoozeImageSource
		{
			get
			{
				return mSnoozeImageSource;
			}
			set
			{
				if (mSnoozeImageSource != value)
				{
					mSnoozeImageSource = value;
					OnPropertyChanged();
				}
			}
		}
		public System.DateTime? AlarmDateTime { get; set; }

		public int? ControllerPlatform { get; set; }

		public bool IsHistorical { get; set; }

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
