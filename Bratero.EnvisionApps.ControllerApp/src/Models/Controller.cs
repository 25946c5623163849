/*
 * Represents a controller entry for lists: identity, serial number, time zone, alarm count,
 * generation and platform flags, and the technology entity. IsAFavorite, FavoriteImageSource and
 * ActiveAlarmCountColor raise PropertyChanged when their value changes. Everything else is a plain
 * auto-property, so later changes to, say, ActiveAlarmsCount are not pushed to a bound view.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;


namespace Bratero.EnvisionApps.ControllerApp.Models
{
	public class Controller : INotifyPropertyChanged
	{
		bool mIsAFavorite;
		string mFavoriteImageSource;
		private Xamarin.Forms.Color mActiveAlarmCountColor;

		public Controller()
		{

		}
		/// <summary>
		/// controllerPlatform defaults to null, the default of int?, and activeAlarmsCount defaults
		/// to 0. Setting IsAFavorite here does not pick a FavoriteImageSource or an
		/// ActiveAlarmCountColor; those stay unset until assigned.
		/// </summary>
		public Controller(int controllerId, string controllerName, Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry.ControllerTechnologyEntity mConTech, string serialNumber,
			bool isAFavorite, bool isNextGenSupported, bool isSACController, bool isNextGenController,
			string controllerTimeZoneName, int activeAlarmsCount = 0, int? controllerPlatform = default)
		{
			ControllerID = controllerId;
			ControllerName = controllerName;
			SerialNumber = serialNumber;
			ControllerTimeZoneName = controllerTimeZoneName;
			ActiveAlarmsCount = activeAlarmsCount;
			IsNextGenSupported = isNextGenSupported;
			IsSACController = isSACController;
			IsNextGenController = isNextGenController;
			IsAFavorite = isAFavorite;
			ConTech = mConTech;
			ControllerPlatform = controllerPlatform;
		}
		public int ControllerID { get; set; }
		public string ControllerName { get; set; }
		public string SerialNumber { get; set; }
		public int ActiveAlarmsCount { get; set; }
		public string ControllerTimeZoneName { get; set; }
		public bool IsAFavorite
		{
			get
			{
				return mIsAFavorite;
			}
			set
			{
				if (mIsAFavorite != value)
				{
					mIsAFavorite = value;
					OnPropertyChanged();
				}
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

		public Xamarin.Forms.Color ActiveAlarmCountColor
		{
			get
			{
				return mActiveAlarmCountColor;
			}
			set
			{
				// Color is compared by value, so assigning an equal colour does not notify.
				if (mActiveAlarmCountColor != value)
				{
					mActiveAlarmCountColor = value;
					OnPropertyChanged();
				}
			}
		}

		public bool IsNextGenSupported { get; set; }
		public bool IsNextGenController { get; set; }
		public bool IsSACController { get; set; }
		public string AssetStatus { get; set; }
		public int? ControllerPlatform { get; set; }

		/// <summary>
		/// Holds the passed entity by reference; the constructor does not copy it.
		/// </summary>
		public Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry.ControllerTechnologyEntity ConTech { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

	}
}
