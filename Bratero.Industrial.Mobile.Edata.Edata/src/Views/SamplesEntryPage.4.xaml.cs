/*
 * Holds part of the samples entry page's state: profile search objects, the selected and default
 * new profile, a sample-code validation mode, several flags, a timer, and a nested class whose
 * part here has only an empty constructor.
 */
using Bratero.Industrial.Mobile.AppCoreLibrary.Library.Constants;
using Bratero.Industrial.Mobile.AppCoreLibrary.Library.Loggers;
using Bratero.Industrial.Mobile.Edata.Edata.Base.Constants;
using Bratero.Industrial.Mobile.Edata.Edata.Base.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Base.Extensions;
using Bratero.Industrial.Mobile.Edata.Edata.Base.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Base.ServiceRepository;
using Bratero.Industrial.Mobile.Edata.Edata.Constants;
using Bratero.Industrial.Mobile.Edata.Edata.CustomControls;
using Bratero.Industrial.Mobile.Edata.Edata.Services;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataBoundView;
using ContentPage = Microsoft.Maui.Controls.ContentPage;
using Application = Microsoft.Maui.Controls.Application;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views
{
	public partial class SamplesEntryPage : ContentPage
	{
		ProfileSearch profileSearch;
		/// <summary>
		/// profileSel starts as null, while defaultnewprofile is created at construction, so it is
		/// never null unless reassigned.
		/// </summary>
		User profileSel, defaultnewprofile = new User();
		ProfileSearchViewModel profileSearchViewModel;
		/// <summary>
		/// The validation mode starts as CheckPoint.
		/// </summary>
		private SampleCodeValidateEnum SampleCodeValidate = SampleCodeValidateEnum.CheckPoint;
		/// <summary>
		/// Both flags start as false.
		/// </summary>
		private bool IsCpCount, IsRefresh;
		public bool isSelected { get; set; }
		public string selectedprofilename;
		/// <summary>
		/// The timer is not created here, so it stays null until assigned.
		/// </summary>
		System.Timers.Timer timerdll;
		private bool isEditProfile;

		public bool UniqueSampleVals { get; set; }

		public bool SameCPForAll { get; set; }

		public bool SaveBtnIsEnabled { get; set; }
		public bool LoadBtnIsEnabled { get; set; }
        private sealed partial class DemoDataSourceChangedEventHandler
        {
			internal sealed partial class RecyclerView_RecyclerListViewScrollListener
			{
				public RecyclerView_RecyclerListViewScrollListener()
				{
				}
			}
		}
	}
}
