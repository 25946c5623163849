/*
 * Serves two roles for alarm graphs: a single plotted point (MeasureDate and Value, set by the
 * two-argument constructor) and the alarm metadata shown around the plot. That metadata covers
 * limits, legend name, time zone, HTML body and axis bounds. The metadata properties raise
 * PropertyChanged only when the value changes, passing their names as literals. ParameterID,
 * ParameterName, MeasureDate and Value are plain auto-properties and never notify.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
	public class AlarmPlotData : INotifyPropertyChanged
	{
		/// <summary>
		/// Limits, date and threshold are held as display strings, while only the plot bounds are
		/// numeric.
		/// </summary>
		string mAlarmLowLimit;
		string mAlarmHighLimit;
		string mAlarmHTMLBody;
		string mAlarmName;
		string mAlarmDateTime;
		double mAlarmMinPlotValue;
		double mAlarmMaxPlotValue;
		string mAlarmGraphLegendName;
		string mControllerTimeZoneName;
		string mAlarmThresholdLimitValue;
		public int ParameterID { get; set; }
		public string ParameterName { get; set; }
		public DateTime MeasureDate { get; set; }
		public double Value { get; set; }

		public string AlarmName
		{
			get
			{
				return mAlarmName;
			}
			set
			{
				if (mAlarmName != value)
				{
					mAlarmName = value;
					// These literal names must match the property names exactly or bound views
					// will not refresh; keep them in step on any rename.
					OnPropertyChanged("AlarmName");
				}
			}
		}

		public string AlarmThresholdLimitValue
		{
			get
			{
				return mAlarmThresholdLimitValue;
			}
			set
			{
				if (mAlarmThresholdLimitValue != value)
				{
					mAlarmThresholdLimitValue = value;
					OnPropertyChanged("AlarmThresholdLimitValue");
				}
			}
		}

		public string ControllerTimeZoneName
		{
			get
			{
				return mControllerTimeZoneName;
			}
			set
			{
				if (mControllerTimeZoneName != value)
				{
					mControllerTimeZoneName = value;
					OnPropertyChanged("ControllerTimeZoneName");
				}
			}
		}

		public string AlarmDateTime
		{
			get
			{
				return mAlarmDateTime;
			}
			set
			{
				if (mAlarmDateTime != value)
				{
					mAlarmDateTime = value;
					OnPropertyChanged("AlarmDateTime");
				}
			}
		}

		public string AlarmLowLimit
		{
			get
			{
				return mAlarmLowLimit;
			}
			set
			{
				if (mAlarmLowLimit != value)
				{
					mAlarmLowLimit = value;
					OnPropertyChanged("AlarmLowLimit");
				}
			}
		}

		public string AlarmHighLimit
		{
			get
			{
				return mAlarmHighLimit;
			}
			set
			{
				if (mAlarmHighLimit != value)
				{
					mAlarmHighLimit = value;
					OnPropertyChanged("AlarmHighLimit");
				}
			}
		}

		public string AlarmHTMLBody
		{
			get
			{
				return mAlarmHTMLBody;
			}
			set
			{
				if (mAlarmHTMLBody != value)
				{
					mAlarmHTMLBody = value;
					OnPropertyChanged("AlarmHTMLBody");
				}
			}
		}

		public string AlarmGraphLegendName
		{
			get
			{
				return mAlarmGraphLegendName;
			}
			set
			{
				if (mAlarmGraphLegendName != value)
				{
					mAlarmGraphLegendName = value;
					OnPropertyChanged("AlarmGraphLegendName");
				}
			}
		}

		public double AlarmMinPlotValue
		{
			get
			{
				return mAlarmMinPlotValue;
			}
			set
			{
				// Exact double comparison: a value that differs only by rounding still notifies,
				// and because NaN never equals itself, assigning NaN notifies every time.
				if (mAlarmMinPlotValue != value)
				{
					mAlarmMinPlotValue = value;
					OnPropertyChanged("AlarmMinPlotValue");
				}
			}
		}

		public double AlarmMaxPlotValue
		{
			get
			{
				return mAlarmMaxPlotValue;
			}
			set
			{
				if (mAlarmMaxPlotValue != value)
				{
					mAlarmMaxPlotValue = value;
					OnPropertyChanged("AlarmMaxPlotValue");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Parameter names match the properties, so the this. prefix is what makes these lines
		/// assign the properties rather than the arguments.
		/// </summary>
		public AlarmPlotData(DateTime MeasureDate, double Value)
		{
			this.MeasureDate = MeasureDate;
			this.Value = Value;
		}

		public AlarmPlotData()
		{

		}

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
