/*
 * Loads AlarmPlotData records from JSON resources embedded in the assembly when the page is
 * navigated to, and splits them into four observable series for the page to bind. On navigation a
 * background task shows a loading dialog and reads the first resource into the shared mMockData
 * list. It fills the first two series from that list, then reloads mMockData from the second
 * resource and fills the last two. Each series keeps the records of one parameter name inside a
 * fixed time window, newest first. Because mMockData is overwritten between reads, each populate
 * call depends on running after its matching read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Views;
using Newtonsoft.Json;
using Prism.Navigation;


namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmDetailsParamsGraphPageViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Holds only the most recently read resource and is shared by ReadMockDataFile and the
        /// populate methods; it stays null until the first read, or if the JSON deserializes to
        /// null.
        /// </summary>
        private List<AlarmPlotData> mMockData = null;

        private ObservableCollection<AlarmPlotData> mSeriesData;

        private ObservableCollection<AlarmPlotData> mSecondSeriesData;

        private ObservableCollection<AlarmPlotData> mThirdSeriesData;

        private ObservableCollection<AlarmPlotData> mFourthSeriesData;

        public ObservableCollection<AlarmPlotData> SeriesData
        {
            get
            {
                return mSeriesData;
            }

            set
            {
                // The extra notification fires only when SetProperty reports that the stored value
                // actually changed.
                if (SetProperty(ref mSeriesData, value))
                {
                    RaisePropertyChanged("SeriesData");
                }
            }
        }

        public ObservableCollection<AlarmPlotData> SecondSeriesData
        {
            get
            {
                return mSecondSeriesData;
            }

            set
            {
                if (SetProperty(ref mSecondSeriesData, value))
                {
                    RaisePropertyChanged("mSecondSeriesData");
                }
            }
        }

        public ObservableCollection<AlarmPlotData> ThirdSeriesData
        {
            get
            {
                return mThirdSeriesData;
            }

            set
            {
                if (SetProperty(ref mThirdSeriesData, value))
                {
                    RaisePropertyChanged("mThirdSeriesData");
                }
            }
        }

        public ObservableCollection<AlarmPlotData> FourthSeriesData
        {
            get
            {
                return mFourthSeriesData;
            }

            set
            {
                if (SetProperty(ref mFourthSeriesData, value))
                {
                    RaisePropertyChanged("mFourthSeriesData");
                }
            }
        }

        #region methods

        public AlarmDetailsParamsGraphPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Alarm Details with Parameters screen")
        {
            this.Title = "Alarm Details Graph for Multiple Parameters";
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = this.Title;
            // The work runs on a thread-pool task, so this method returns before any series is
            // filled and the series properties stay null until then.
            Task.Factory.StartNew(() =>
            {
                // Disposing the returned handle at the end of the using block hides the dialog,
                // also when a read throws.
                using (Acr.UserDialogs.UserDialogs.Instance.Loading("Loading...", null, null, true))
                {
                    ReadMockDataFile("Bratero.EnvisionApps.ControllerApp.GraphMockData.json");
                    PopulateMockDataFirst();
                    PopulateMockDataSecond();

                    // This read replaces mMockData, so the third and fourth series see only
                    // records from this resource.
                    ReadMockDataFile("Bratero.EnvisionApps.ControllerApp.GraphMockDataNew.json");
                    PopulateMockDataThird();
                    PopulateMockDataFourth();
                }
            });
        }

        /// <summary>
        /// The name must match the full manifest resource name; if none matches, the stream is null
        /// and the StreamReader constructor throws.
        /// </summary>
        private void ReadMockDataFile(string fileName)
        {
            var assembly = typeof(AlarmDetailsParamsGraphPage).GetTypeInfo().Assembly;
            Stream stream = assembly.GetManifestResourceStream(fileName);
            using (var reader = new System.IO.StreamReader(stream))
            {
                var jsonText = reader.ReadToEnd();
                // Each call replaces the previous list rather than appending to it.
                mMockData = JsonConvert.DeserializeObject<List<AlarmPlotData>>(jsonText);
            }
        }

        private void PopulateMockDataFirst()
        {
            if (mMockData != null)
            {
                // Both bounds are exclusive, so a record stamped exactly at either bound is
                // dropped. For example, a TRASAR record at midnight on the window's first day
                // fails the first comparison, while one a second later passes.
                var filteredData = mMockData.Where(d => d.ParameterName == "TRASAR"
                && d.MeasureDate > DateTime.ParseExact("09-02-2016 00:00:00", "MM-dd-yyyy HH:mm:ss", null)
                && d.MeasureDate < DateTime.ParseExact("09-10-2016 23:59:59", "MM-dd-yyyy HH:mm:ss", null)).ToList();
                // Sorting by MeasureDate descending puts the newest point first in the series.
                this.SeriesData = new ObservableCollection<AlarmPlotData>(filteredData.OrderByDescending(c => c.MeasureDate).ToList());
            }
        }

        private void PopulateMockDataSecond()
        {
            if (mMockData != null)
            {
                // Uses the same window as the first series and reads from the first resource.
                var filteredData = mMockData.Where(d => d.ParameterName == "22305 Pump"
                && d.MeasureDate > DateTime.ParseExact("09-02-2016 00:00:00", "MM-dd-yyyy HH:mm:ss", null)
                && d.MeasureDate < DateTime.ParseExact("09-10-2016 23:59:59", "MM-dd-yyyy HH:mm:ss", null)).ToList();
                this.SecondSeriesData = new ObservableCollection<AlarmPlotData>(filteredData.OrderByDescending(c => c.MeasureDate).ToList());
            }
        }

        private void PopulateMockDataThird()
        {
            if (mMockData != null)
            {
                var filteredData = mMockData.Where(d => d.ParameterName == "TRASAR1"
                && d.MeasureDate > DateTime.ParseExact("09-02-2016 00:00:00", "MM-dd-yyyy HH:mm:ss", null)
                && d.MeasureDate < DateTime.ParseExact("09-10-2016 23:59:59", "MM-dd-yyyy HH:mm:ss", null)).ToList();
                // Keeps TRASAR1 records from the second resource.
                this.ThirdSeriesData = new ObservableCollection<AlarmPlotData>(filteredData.OrderByDescending(c => c.MeasureDate).ToList());
            }
        }

        private void PopulateMockDataFourth()
        {
            if (mMockData != null)
            {
                // Uses the same parameter name as the second series but reads from the second
                // resource, so both series can differ.
                var filteredData = mMockData.Where(d => d.ParameterName == "22305 Pump"
                && d.MeasureDate > DateTime.ParseExact("09-02-2016 00:00:00", "MM-dd-yyyy HH:mm:ss", null)
                && d.MeasureDate < DateTime.ParseExact("09-10-2016 23:59:59", "MM-dd-yyyy HH:mm:ss", null)).ToList();
                this.FourthSeriesData = new ObservableCollection<AlarmPlotData>(filteredData.OrderByDescending(c => c.MeasureDate).ToList());
            }
        }

        #endregion
    }
}
