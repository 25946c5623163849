/*
 * Drives a landing page that lists asset data entries, keeps each row's view in step with its view
 * model, and wires in barcode scanning and voice dictation. Rows are paired by position: item i of
 * LocalList.ItemsSource is treated as the AssetsDataView for entry i of AssetDataViewModel, so
 * both lists must keep the same length and order. When the page appears, it restores row colours
 * and edit state and subscribes to the shared scanner instance. Dictation saves the focused
 * element, switches the scanner view off and shows a voice panel. The text button then writes the
 * result back into that element and closes the panel.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.IndustrialApps.Edata.Controls;
using Bratero.IndustrialApps.Edata.Controls.BarcodeScanner;
using Bratero.IndustrialApps.Edata.Model;
using Bratero.IndustrialApps.Edata.Services;
using Bratero.IndustrialApps.Edata.Services.Interfaces;
using Bratero.IndustrialApps.Edata.ViewModels.Controls;
using Bratero.IndustrialApps.Library.AppCore.Utils;
using Bratero.IndustrialApps.Edata.Queries;
using Bratero.IndustrialPlatform.Library.Model;
using Bratero.IndustrialPlatform.Library.Model.Bratero;
using Bratero.CorePlatform.Library.Model;
using Bratero.IndustrialPlatform.Library.Base;
using Device = Xamarin.Forms.Device;
using Bratero.CorePlatform.Library.Model.Enums;
using Bratero.IndustrialApps.Edata.Utilities;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : ContentPage
    {
		BarCodeScannerService codeScannerService;
        IDialogService dialogService;
        /// <summary>
        /// Holds the element that had focus when dictation began; the text button writes the
        /// recognized text into it only if it is an Entry.
        /// </summary>
        private object lastFocused = null;
        private bool lastScannerIsOn;

        private bool shouldScanBarcode;

        private int editEntryActionCode = -1;

        public LandingPage()
		{
			InitializeComponent();
			// Other members cast BindingContext to LandingPageViewModel, so it must keep this
			// type.
			BindingContext = new LandingPageViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var assetDataViewModel = ((LandingPageViewModel)this.BindingContext).AssetDataViewModel;

            for (var i = 0; i < assetDataViewModel.Count; i++)
            {
                var localView = (AssetsDataView)LocalList.ItemsSource.Cast<object>().ToList()[i];
                var currentSelected = assetDataViewModel[i];

                if (assetDataViewModel[i] != null)
                {
                    // Focused rows keep their current colour; only unfocused rows get the colour
                    // stored in their view model.
                    if (!assetDataViewModel[i].IsOnFocus)
                        localView.BackgroundColor = assetDataViewModel[i].Background;

                    // With the debug switch on, one debug-enabled data item is enough to make the
                    // whole entry editable, and nothing here sets it back to read-only.
                    if (localView.SwitchDebug.IsOn)
                    {
                        foreach (var dataItem in assetDataViewModel[i].AssetData)
                        {
                            if (dataItem.DebugEnabled)
                                currentSelected.IsReadOnly = false;
                        }
                    }
                }
            }

            if (((LandingPageViewModel)this.BindingContext).EnableScanning)
                CodeScannerService.StartForPersistent();

            // This subscription runs on every appearance, whether or not persistent scanning was
            // started above.
            codeScannerService = CodeScannerService.Instance();
            codeScannerService.Subscribe((object sender, BarcodeData code) => OnFormsBarcodeRecognized(sender, code));
        }

		public void ToggleAllToggles()
		{
			var assetDataViewModel = ((LandingPageViewModel)this.BindingContext).AssetDataViewModel;
            for (var i = 0; i < assetDataViewModel.Count; i++)
            {
                // Indexing AssetData[0] requires every entry to hold at least one data item;
                // entries without debug access are skipped.
                if (assetDataViewModel[i].AssetData[0].IsDebugUser && assetDataViewModel[i].AssetData[0].CanAccessDebug)
                {
                    var localView = (AssetsDataView)LocalList.ItemsSource.Cast<object>().ToList()[i];
                    var currentSelected = assetDataViewModel[i];
                    foreach (var dataItem in assetDataViewModel[i].AssetData)
                    {
                        if (dataItem.DebugEnabled)
                        {
                            // The flag flips once per debug-enabled item, so an entry with two
                            // such items ends as it began, while an entry with one toggles.
                            currentSelected.IsReadOnly = !currentSelected.IsReadOnly;
                            // Read-only rows get a shade chosen by the parity of the data count:
                            // three items give 1, which is true, and select the medium alpha
                            // colour; four give 0 and select the high one.
                            if (currentSelected.IsReadOnly)
                                localView.BackgroundColor = Convert.ToBoolean(assetDataViewModel[i].AssetData.Count % 2) ? (Color)Application.Current.Resources["AppBackgroundColourAlphaMedium"] :
                                                                                                         (Color)Application.Current.Resources["AppBackgroundColourAlphaHigh"];
                            else
                                localView.BackgroundColor = (Color)Application.Current.Resources["LocalDataSelectedColor"];
                        }
                    }
                }
            }
        }

        #region Templates

        /// <summary>
        /// Template showing an item as plain left-aligned text
        /// </summary>
        private static DataTemplate ValueLabelTemplate => new DataTemplate(() =>
        {
            var label = new Label();
            // Path "." binds the text to the item itself, and each read of this property builds a
            // new template.
            label.SetBinding(Label.TextProperty, ".");
            label.TextColor = (Color)Application.Current.Resources["Black"];
            label.HorizontalOptions = LayoutOptions.StartAndExpand;
            return label;
        });

        #endregion

        #region Event Handlers

        /// <summary>
        /// Local backant asset data scrolled event handler
        /// </summary>
        void OnLocalAssetScrolled(object sender, ItemVisibilityEventArgs e)
        {
            // Sender must be one of the ItemsSource rows; otherwise IndexOf returns -1 and the
            // view model lookup below throws.
            int index = LocalList.ItemsSource.Cast<object>().ToList().IndexOf(sender);

            ImageButton expanderButton = (ImageButton)((AssetsDataView)sender).Children[1];
            if (e.IsVisible)
            {
                // If the view list is invisible and the expandered, enable this item's view list as well
                // Reason: listview uses view cells to recycle the list items, which causing view weirdness
                if (((LandingPageViewModel)this.BindingContext).AssetDataViewModel[index].IsExpanded)
                {
                    // A HeightRequest of -1 clears the fixed height so the frame sizes to its
                    // content again.
                    expanderButton.Source = "ic_expander_open.png";
                    ((AssetsDataView)LocalList.ItemsSource.Cast<object>().ToList()[index]).FrameData.HeightRequest = -1;
                }
            }
        }
        #endregion

        #region Voice input

        async void DictationButtonTapped(System.Object sender, System.EventArgs e)
        {
            await PermissionHelper.CheckMicrophonePermission();

            lock (this)
            {
                lastFocused = CrossUtilities.GetFocusedElement();
                // The panel starts with a single space, which IsNullOrEmpty treats as non-empty,
                // so confirming with no speech writes two spaces into the entry.
                VoiceTextNotification.Text = " ";
                VoiceTextNotification.TextColor = (Color)Application.Current.Resources["AppPlainKeywordColor"];
                SpeechToText();

                // The scanner view is switched off on every platform, but its previous state is
                // saved only on iOS, where the text button reads it.
                if (Device.RuntimePlatform == Device.iOS)
                    lastScannerIsOn = BarCodeScannerView.IsOn;
                BarCodeScannerView.IsOn = false;

                VoiceInputView.IsVisible = true;
            }
        }

        async void SpeechButton_Tapped(System.Object sender, System.EventArgs e)
        {
            await SpeechToText();
        }

        async void TextButton_Tapped(System.Object sender, System.EventArgs e)
        {
            if (lastFocused is Entry entry)
            {
                // The recognized text replaces the entry's text, prefixed with a space and with
                // detached periods joined, so "open valve ." becomes " open valve.".
                var text = VoiceTextNotification.Text;
                if (string.IsNullOrEmpty(text))
                    entry.Text = "";
                else
                    entry.Text = " " + VoiceTextNotification.Text.Replace(" .", ".");
            }

            VoiceInputView.IsVisible = false;

            if (Device.RuntimePlatform == Device.iOS)
            {
                // Only when the scanner was off before dictation is it explicitly kept off and
                // scanning stopped; otherwise the view stays off from dictation start.
                if (!lastScannerIsOn)
                {
                    BarCodeScannerView.IsOn = lastScannerIsOn;
                    CodeScannerService.Instance().StopScanning();
                }
            }

            CrossUtilities.UnFocusAll();
        }

        #endregion
    }
}
