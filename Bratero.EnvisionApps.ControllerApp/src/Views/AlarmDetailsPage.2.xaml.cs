/*
 * Builds the alarm details screen entirely in code, creating each control and binding it by
 * property-path strings to whatever binding context the page is given, so the page itself never
 * reads or writes alarm data. Visibility, commands, captions and chart points all come from those
 * bindings, and localized captions use an indexer path of the form Resources[key]. Controls are
 * grouped into small layouts, and everything ends up in one vertical stack inside a scroll view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.Library.AppCore.Services.Parameters.Response;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.Library.AppCore.Services.Parameters.Request;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Models;
using Telerik.XamarinForms.Chart;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
	/// <summary>
	/// Page that handles the load, refresh and navigation option of 
	/// showing the  alarm details.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmDetailsPage : ContentPageBase
	{

		/// <summary>
		/// Constructor to initialize the AlarmDetailsPage page
		/// </summary>
		public AlarmDetailsPage()
		{
			var limitsTitle = new Label();
			// The bracketed path reads the context's Resources indexer with the key txtLimits.
			limitsTitle.SetBinding(Label.TextProperty, "Resources[txtLimits]");

			var thresholdLimitValue = new Entry();
			// Entry text binds two-way by default, so whatever the user types is written back to
			// AlarmData.AlarmThresholdLimitValue.
			thresholdLimitValue.SetBinding(Entry.TextProperty, "AlarmData.AlarmThresholdLimitValue");

			var btnConfigurator = new Button();
			btnConfigurator.SetBinding(IsVisibleProperty, "IsConfiguratorVisible");
			btnConfigurator.SetBinding(Button.CommandProperty, "ShowControlLoopTypePageCommand");
			btnConfigurator.SetBinding(Button.TextProperty, "Resources[txtConfigurator]");

			var sacControllerLayout = new StackLayout { Children = { btnConfigurator } };
			// The configurator button has its own visibility binding and sits inside this layout,
			// so it shows only when both IsConfiguratorVisible and IsSacControllerVisiblity are
			// true.
			sacControllerLayout.SetBinding(IsVisibleProperty, "IsSacControllerVisiblity");

			var btnChat = new Button();
			btnChat.SetBinding(IsVisibleProperty, "ShowHideAlarmChat");
			btnChat.SetBinding(Button.CommandProperty, "ShowChatPageCommand");
			btnChat.SetBinding(Button.TextProperty, "Resources[txtbtnChat]");

			var btnSACLog = new Button();
			btnSACLog.SetBinding(IsVisibleProperty, "ShowHideSACLog");
			btnSACLog.SetBinding(Button.CommandProperty, "ShowActionLogCommand");
			btnSACLog.SetBinding(Button.TextProperty, "Resources[txtSACLog_AlarmDetails]");

			var parametersLoading = new ActivityIndicator();
			parametersLoading.SetBinding(ActivityIndicator.IsRunningProperty, "IsParametersLoading");
			// One property drives both the spinner and its visibility, so the indicator takes no
			// space once loading stops.
			parametersLoading.SetBinding(IsVisibleProperty, "IsParametersLoading");

			var parametersTitle = new Label();
			parametersTitle.SetBinding(Label.TextProperty, "Resources[txtParameter_AlarmDetails]");

			var controllerParametersPicker = new Picker();
			controllerParametersPicker.SetBinding(Picker.ItemsSourceProperty, "ControllerParameters");
			// SelectedItem binds two-way by default, so a choice made in the picker updates
			// SelectedControllerParameter.
			controllerParametersPicker.SetBinding(Picker.SelectedItemProperty, "SelectedControllerParameter");

			var parametersPickerTap = new TapGestureRecognizer();
			parametersPickerTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowControllerParametersPickerCommand");

			var selectedParameterName = new Label();
			selectedParameterName.SetBinding(Label.TextProperty, "SelectedParameterName");

			var selectedParameterFrame = new Frame { Content = selectedParameterName };
			// Tapping the frame that shows SelectedParameterName runs
			// ShowControllerParametersPickerCommand.
			selectedParameterFrame.GestureRecognizers.Add(parametersPickerTap);

			var parametersLayout = new StackLayout
			{
				Children = { parametersTitle, controllerParametersPicker, selectedParameterFrame }
			};
			// HasParameters hides the title, picker and frame together.
			parametersLayout.SetBinding(IsVisibleProperty, "HasParameters");

			var btnAlarmGraph = new Button();
			btnAlarmGraph.SetBinding(Button.CommandProperty, "ShowAlarmGraphDetailsCommand");

			var btnRefresh = new Button();
			btnRefresh.SetBinding(Button.CommandProperty, "RefreshAlarmDetailsCommand");

			var alarmLineSeries = new LineSeries();
			alarmLineSeries.SetBinding(LineSeries.ItemsSourceProperty, "LineSeriesData");

			// The categorical horizontal axis spaces points evenly by category, and the numerical
			// vertical axis scales to the values.
			var alarmChart = new RadCartesianChart
			{
				HorizontalAxis = new CategoricalAxis(),
				VerticalAxis = new NumericalAxis()
			};
			alarmChart.Series.Add(alarmLineSeries);

			var noDataLabel = new Label();
			noDataLabel.SetBinding(Label.TextProperty, "NoDataORSingleDataValue");
			// This label is placed after the chart and has its own visibility flag, so it does not
			// hide the chart itself.
			noDataLabel.SetBinding(IsVisibleProperty, "IsNoDataVisible");

			var lowLimitTitle = new Label();
			lowLimitTitle.SetBinding(Label.TextProperty, "Resources[txtLowLimit]");

			var lowLimitValue = new Entry();
			lowLimitValue.SetBinding(Entry.TextProperty, "AlarmData.AlarmLowLimit");

			var lowLimitLayout = new StackLayout { Children = { lowLimitTitle, lowLimitValue } };
			// LowLimitVisible shows or hides the caption and its entry as one unit.
			lowLimitLayout.SetBinding(IsVisibleProperty, "LowLimitVisible");

			// The stack's child order is the on-screen order from top to bottom, and the scroll
			// view lets it grow taller than the screen.
			Content = new ScrollView
			{
				Content = new StackLayout
				{
					Children =
					{
						limitsTitle,
						thresholdLimitValue,
						sacControllerLayout,
						btnChat,
						btnSACLog,
						parametersLoading,
						parametersLayout,
						btnAlarmGraph,
						btnRefresh,
						alarmChart,
						noDataLabel,
						lowLimitLayout
					}
				}
			};
		}
	}
}
