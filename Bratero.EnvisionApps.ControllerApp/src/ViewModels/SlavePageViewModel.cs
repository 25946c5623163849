/*
 * Lets the user attach product/output pairs (slave output devices) to one control loop of a
 * controller and remove them again. OnNavigatedTo reads the controller id, tech id, next-gen flag
 * and selected loop from the navigation parameters, loads the loop's ControlLoopSetting from the
 * configuration service, then runs PopulateSelectedSlaveOutputDevices. That method fills the
 * product and output pickers and rebuilds the list of attached devices from
 * ControlLoopSettings.SlaveDetails. SaveProductOutputs and RemoveSlave both change
 * ControlLoopSettings.SlaveDetails and then call the populate method again, so the pickers and the
 * list always come from that one shared object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using ControlLoopType = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopType;
using ControlLoopSetting = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopSetting;
using ControllerConfiguration = Bratero.EnvisionApps.ControllerApp.Models.ControllerConfiguration;
using ControlParameter = Bratero.EnvisionApps.ControllerApp.Models.ControlParameter;
using Slave = Bratero.EnvisionApps.ControllerApp.Models.Slave;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Slave Page View Model handles the Navigations and links to the Next Page.
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    /// <seealso cref="INavigationAware" />
    public class SlavePageViewModel : ViewModelBase, INavigationAware,INavigatedAware
    {
        /// <summary>
        /// Set from the "ControllerId" navigation parameter; zero stops OnNavigatedTo from loading
        /// the loop settings.
        /// </summary>
        private int mControllerId;
        /// <summary>
        /// Together with mIsNextGenController, this is passed to GetControllerType to derive
        /// mControllerType.
        /// </summary>
        private int mConTechId;
        private bool mIsNextGenController;
        private string mControlLoopTypeId;
        /// <summary>
        /// Backing value for ListviewHeight; it starts at 0, so the list is collapsed until devices
        /// are populated.
        /// </summary>
        private int mListviewHeight = 0;

        private ObservableCollection<ControlLoopTypeProduct> mSlaveProducts;
        /// <summary>
        /// Receives the fourth entry of the loaded loop parameters in OnNavigatedTo.
        /// </summary>
        private ControlParameter mRelayControlParameters;
        private ObservableCollection<ProductOutputDevice> mSelectedProductOutputDevices;
        private IControllersViewModel mControllerViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        private IFacilitiesViewModel mFacilitiesViewModel;
        private IConfigurationViewModel mConfigurationViewModel;

        private ControlLoopType mSelectedControlLoop;
        private ControlLoopSetting mControlLoopSetting;
        private Slave mSlaveDetails;
        /// <summary>
        /// Derived in OnNavigatedTo; only ControllerType.PeakController makes the add-slave section
        /// visible.
        /// </summary>
        private ControllerType mControllerType;
        private ControllerConfiguration mControllerConfiguration;

        private string mSelectedProductName;
        private Products mSelectedProductValue;

        private Outputs mSelectedOutputValue;
        private string mSelectedOutputFriendlyName;

        private bool mIsOutputRatioVisible;
        private ObservableCollection<Outputs> mOutputConnection;

        /// <summary>
        /// Command to populate the Slave Output Devices details
        /// </summary>
        public DelegateCommand PopulateSlaveOutputDevicesCommand { get; }

        /// <summary>
        /// Gets or sets the Control Loop Settings
        /// </summary>
        public ControlLoopSetting ControlLoopSettings
        {
            get => mControlLoopSetting;
            set
            {
                mControlLoopSetting = value;
                RaisePropertyChanged(nameof(ControlLoopSettings));
            }
        }

        /// <summary>
        /// Gets or sets the ControlParameters
        /// </summary>
        public ControlParameter ControlParameters
        {
            get => mRelayControlParameters;
            set
            {
                mRelayControlParameters = value;
                RaisePropertyChanged(nameof(ControlParameters));
            }
        }

        /// <summary>
        /// Gets or sets the Selected Product Output Devices
        /// </summary>
        public ObservableCollection<ProductOutputDevice> SelectedProductOutputDevices
        {
            // The getter never returns null; it creates an empty collection on first read, and
            // that lazy creation raises no change notification.
            get
            {
                if (mSelectedProductOutputDevices is null)
                    mSelectedProductOutputDevices = new ObservableCollection<ProductOutputDevice>();
                return mSelectedProductOutputDevices;
            }
            set
            {
                mSelectedProductOutputDevices = value;
                RaisePropertyChanged(nameof(SelectedProductOutputDevices));
            }
        }

        /// <summary>
        /// For hiding and Showing the Listview in case of no Slave devices
        /// </summary>
        public int ListviewHeight
        {
            // Holds a pixel height used to show or hide the device list; the populate method sets
            // it to 57 per attached device, so 3 devices give 171 and none gives 0.
            get => mListviewHeight;
            set
            {
                mListviewHeight = value;
                RaisePropertyChanged(nameof(ListviewHeight));
            }
        }

        /// <summary>
        /// Gets or sets the selected control loop.
        /// </summary>
        /// <value>The selected control loop.</value>
        public ControlLoopType SelectedControlLoop
        {
            get => mSelectedControlLoop;
            set
            {
                mSelectedControlLoop = value;
                RaisePropertyChanged(nameof(SelectedControlLoop));
            }
        }

        /// <summary>
        /// Gets or sets the Slave Details
        /// </summary>
        /// <value>The Slave Details.</value>
        public Slave SlaveDetails
        {
            get
            {
                // Replaces a null value with an empty Slave on read, so code reading SlaveDetails
                // through this getter always sees an object.
                if(mSlaveDetails is null)
                    mSlaveDetails = new Slave();
                return mSlaveDetails;
            }
            set
            {
                mSlaveDetails = value;
                RaisePropertyChanged(nameof(SlaveDetails));
            }
        }

        /// <summary>
        /// Gets or sets the Slave Products
        /// </summary>
        /// <value>The SlaveProducts.</value>
        public ObservableCollection<ControlLoopTypeProduct> SlaveProducts
        {
            get => mSlaveProducts;
            set
            {
                mSlaveProducts = value;
                RaisePropertyChanged(nameof(SlaveProducts));
            }
        }

        /// <summary>
        /// Gets or sets the Controller Configuration
        /// </summary>
        /// <value>The PlatformControllerConfiguration.</value>
        public ControllerConfiguration PlatformControllerConfiguration
        {
            get => mControllerConfiguration;
            // SetProperty raises a notification only when the value actually changes, unlike the
            // other setters here, which always raise one.
            set => SetProperty(ref mControllerConfiguration, value);
        }

        /// <summary>
        /// Gets or sets the Selected SelectedProductName
        /// </summary>
        /// <value>The SelectedProductName.</value>
        public string SelectedProductName
        {
            get => mSelectedProductName;
            set
            {
                mSelectedProductName = value;
                RaisePropertyChanged(nameof(SelectedProductName));
            }
        }

        /// <summary>
        /// Selected Products Command
        /// </summary>
        public DelegateCommand<Object> ShowProductsPickerCommand { get; }

        public Products SelectedProductValue 
        { 
            get => mSelectedProductValue;
            set
            {
                mSelectedProductValue = value;
                RaisePropertyChanged(nameof(SelectedProductValue));
            }
        }

        public Outputs SelectedOutputValue
        {
            get => mSelectedOutputValue;
            set
            {
                mSelectedOutputValue = value;
                RaisePropertyChanged(nameof(SelectedOutputValue));
            }
        }

        public string SelectedOutputFriendlyName 
        { 
            get => mSelectedOutputFriendlyName;
            set
            {
                mSelectedOutputFriendlyName = value;
                RaisePropertyChanged(nameof(SelectedOutputFriendlyName));
            }
        }


        /// <summary>
        /// Selected outputs Command
        /// </summary>
        public DelegateCommand<Object> ShowOutputPickerCommand { get; }

        /// <summary>
        /// Gets or sets the IsOutputRatioVisible.
        /// </summary>
        /// <value>
        /// <c>true</c> if [Is OutputRatio is Visible]; otherwise, <c>false</c>.
        /// </value>
        public bool IsOutputRatioVisible
        {
            get => mIsOutputRatioVisible;
            set
            {
                mIsOutputRatioVisible = value;
                RaisePropertyChanged(nameof(IsOutputRatioVisible));
            }
        }

        /// <summary>
        /// Recomputed on every populate call, so it follows the controller type of the most recent
        /// navigation.
        /// </summary>
        public bool IsAddSlaveVisible
        {
            get => mIsAddSlaveVisible;
            set
            {
                mIsAddSlaveVisible = value;
                RaisePropertyChanged(nameof(IsAddSlaveVisible));
            }
        }

        /// <summary>
        /// Gets or sets the Selected outputs
        /// </summary>
        /// <value>The outputs.</value>
        public ObservableCollection<Outputs> OutputConnection
        {
            get => mOutputConnection;
            set
            {
                mOutputConnection = value;
                RaisePropertyChanged(nameof(OutputConnection));
            }
        }

        /// <summary>
        /// Save Product outputs Command
        /// </summary>
        public DelegateCommand SaveProductOutputsCommand { get; }

        private int mOutPutRatio;

        /// <summary>
        /// Entered by the user for PID loops; SaveProductOutputs rejects values of 0 or below while
        /// the ratio field is visible, and resets the value to 0 after each save.
        /// </summary>
        public int OutPutRatio
        {
            get => mOutPutRatio;
            set
            {
                mOutPutRatio = value;
                RaisePropertyChanged(nameof(OutPutRatio));
            }
        }

        private bool mIsAddSlaveVisible;

        /// <summary>
        /// Used to Remove the Product Output Device
        /// </summary>
        public DelegateCommand<ProductOutputDevice> RemoveSlaveCommand { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SlavePageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        public SlavePageViewModel(INavigationService navigationService,
            IControllersViewModel controllerViewModel,
            IAlarmsViewModel alarmsViewModel,
            IFacilitiesViewModel facilitiesViewModel,
            IUserProfileViewModel userProfileViewModel,
            ICustomNavigationHelper customNavigationHelper,
            IConfigurationViewModel configurationViewModel)
            : base(navigationService, customNavigationHelper, "Slave Screen")
        {
            Title = "Slave";
            mControllerViewModel = controllerViewModel;
            mAlarmsViewModel = alarmsViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mConfigurationViewModel = configurationViewModel;

            // Wires the commands the page binds to; the picker commands receive the Picker control
            // itself as their parameter.
            PopulateSlaveOutputDevicesCommand =
                new DelegateCommand(() => { PopulateSelectedSlaveOutputDevices(); });

            ShowProductsPickerCommand = new DelegateCommand<Object>(ShowProductsPicker);

            ShowOutputPickerCommand = new DelegateCommand<Object>(ShowOutputsPicker);

            // The lambda awaits the save, so the command returns before the save finishes.
            SaveProductOutputsCommand = new DelegateCommand(async ()=> await SaveProductOutputs());

            RemoveSlaveCommand = new DelegateCommand<ProductOutputDevice>((ProductOutputDeviceItem) => RemoveSlave(ProductOutputDeviceItem));

        }

        /// <summary>
        /// This method is used to show Slave Output device details
        /// </summary>
        private void PopulateSelectedSlaveOutputDevices()
        {
            // Does nothing when no loop settings were loaded, for example after a navigation
            // without a selected loop or a controller id.
            if (ControlLoopSettings != null)
            {
                if (mControllerType == ControllerType.PeakController)   // PeakController
                { 
                    IsAddSlaveVisible = true; 
                }
                else
                { 
                    IsAddSlaveVisible = false;
                }

                // The controller configuration is fetched again on every call, so the pickers
                // reflect the configuration service each time this method runs.
                PlatformControllerConfiguration = mConfigurationViewModel.GetControllerConfiguration();

                if (PlatformControllerConfiguration != null && PlatformControllerConfiguration.Products != null)
                {
                    // Resets the product picker to the first configured product on every populate,
                    // including the call made after each save or removal.
                    SelectedProductValue = PlatformControllerConfiguration.Products.First();
                    SelectedProductName = SelectedProductValue.Name;
                }

                if (PlatformControllerConfiguration != null && PlatformControllerConfiguration.Outputs != null)
                {
                    // Loops whose method is in this list offer only outputs whose OutputTag starts
                    // with "o_a".
                    List<string> ControlLoopMethods = new List<string>();
                    ControlLoopMethods.Add("PID");
                    ControlLoopMethods.Add("Proportional");
                    ControlLoopMethods.Add("Proportional Flow");
                    ControlLoopMethods.Add("Setpoint Delivery");

                    // A new collection is created rather than cleared, so the picker binding
                    // receives the replacement through the property change notification.
                    OutputConnection = new ObservableCollection<Outputs>();

                    if (ControlLoopMethods.Contains(SelectedControlLoop.ControlMethodName))
                    {
                        if (ControlLoopSettings.SlaveDetails != null && ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices != null)
                        {
                            // Hides outputs that are already attached: an output is skipped when
                            // any attached device name ends with its FriendlyName. For example, a
                            // device named "ProductA / Output 2" hides the output "Output 2",
                            // because SaveProductOutputs builds names in the "product / output"
                            // form.
                            foreach (var item in PlatformControllerConfiguration.Outputs.Where(i=>i.OutputTag.StartsWith("o_a")).Where(item => (!ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices.Any(item2 => item2.ProductOutputDeviceName.EndsWith(item.FriendlyName))))) 
                            { 
                                OutputConnection.Add(item);
                            } 
                        }
                        else
                        {
                            foreach (var item in PlatformControllerConfiguration.Outputs.Where(i => i.OutputTag.StartsWith("o_a")))
                            { 
                                OutputConnection.Add(item); 
                            } 
                        }
                        
                    }
                    else if (SelectedControlLoop.ControlMethodName.Equals("Cycles On/Off") || SelectedControlLoop.ControlMethodName.ToUpper().Equals("ORP") || SelectedControlLoop.ControlMethodName.Equals("3D Bio") || SelectedControlLoop.ControlMethodName.Equals("3D Bio Shock") || SelectedControlLoop.ControlMethodName.Equals("3D Bio-Shock") || SelectedControlLoop.ControlMethodName.Equals("On/Off"))
                    {
                        if (ControlLoopSettings.SlaveDetails != null && ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices != null)
                        {
                            foreach (var item in PlatformControllerConfiguration.Outputs.Where(i => i.OutputTag.StartsWith("o_r")).Where(item => (!ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices.Any(item2 => item2.ProductOutputDeviceName.EndsWith(item.FriendlyName)))))
                            { 
                                OutputConnection.Add(item); 
                            }
                        }
                        else
                        {
                            foreach (var item in PlatformControllerConfiguration.Outputs.Where(i => i.OutputTag.StartsWith("o_r")))
                            {
                                OutputConnection.Add(item);
                            }
                        }
                      }

                    // Preselects the first offered output. The backing field is set directly, so
                    // only SelectedOutputFriendlyName raises a change notification.
                    if (OutputConnection.Any())
                    {
                        mSelectedOutputValue = OutputConnection.First();
                        SelectedOutputFriendlyName = SelectedOutputValue.FriendlyName;
                    }
                }


                // If the settings hold no slave details, the property stores null, and the lazy
                // getter then returns a new empty Slave. The check below therefore passes, and the
                // list ends up empty with height 0.
                SlaveDetails = ControlLoopSettings.SlaveDetails;

                if (SlaveDetails != null)
                {
                    // Copies the attached devices into a fresh collection so the list binding
                    // refreshes after saves and removals.
                    SelectedProductOutputDevices = new ObservableCollection<ProductOutputDevice>();
                    foreach (var productDevice in SlaveDetails.SelectedProductOutputDevices ?? Enumerable.Empty<ProductOutputDevice>())
                    {
                        SelectedProductOutputDevices.Add(productDevice);
                    }

                    // to hide Listview in case of no slave devices found
                    ListviewHeight = SelectedProductOutputDevices.Count * 57;
                }
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Records this page's title as the app's current page.
            App.Instance.CurrentPage = Title;
            // Hides the soft keyboard only on Android, through the platform's
            // IKeyboardInteractions implementation.
            if(Device.RuntimePlatform == "Android")
            {
                DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            }
            
            // These parameters are unboxed directly, so they must be supplied with exactly these
            // types when navigating here.
            mControllerId = (int) GetNavigationParameter("ControllerId");
            mConTechId = (int) GetNavigationParameter("ControllerTechId");
            mIsNextGenController = (bool)GetNavigationParameter("IsNextGenController");
            mControllerType = GetControllerType(mConTechId, mIsNextGenController);
            // The loop parameter is fetched twice: once to test for null and once to assign it.
            if ((ControlLoopType)GetNavigationParameter("SelectedControlLoop") != null)
            {
                SelectedControlLoop = (ControlLoopType)GetNavigationParameter("SelectedControlLoop");
                mControlLoopTypeId = mSelectedControlLoop.ControlLoopTypeId;
                // The output ratio field is shown only for the "PID" method; SaveProductOutputs
                // uses this flag to decide whether a ratio is required.
                if(SelectedControlLoop.ControlMethodName.Equals("PID"))
                { 
                    IsOutputRatioVisible = true;
                }
                else
                { 
                    IsOutputRatioVisible = false;
                }
            }

            if (mSelectedControlLoop != null && mControllerId != 0)
            {
                // Settings are loaded only when a loop was selected and the controller id is
                // non-zero; otherwise the populate below keeps whatever ControlLoopSettings
                // already holds.
                ControlLoopSettings = mConfigurationViewModel.GetControlLoopSettingByControlLoopIdControllerId(mControllerId, SelectedControlLoop, mControllerType);
                if (ControlLoopSettings != null && ControlLoopSettings.Parameters.Any())
                { 
                    // Takes the fourth parameter of the loaded loop settings as ControlParameters.
                    ControlParameters = ControlLoopSettings.Parameters[3];
                }
                PopulateSlaveOutputDevicesCommand.Execute();
            }
            else
            {
                PopulateSlaveOutputDevicesCommand.Execute();
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        private void ShowProductsPicker(Object obj)
        {
            if (obj != null)
            {
                // Focusing the picker opens its selection list; the handler subscribed next copies
                // the chosen product into the view model.
                var picker = (Xamarin.Forms.Picker)obj;
                picker.Focus();
                picker.SelectedIndexChanged += ProductsPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// When Products Picker is changed assigning the selection to Input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductsPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Xamarin.Forms.Picker)sender;
            // A SelectedIndex of -1 means nothing is selected, so the current product is kept.
            if (picker != null && picker.SelectedIndex >= 0)
            {
                SelectedProductValue = (Products)picker.SelectedItem;
                SelectedProductName = SelectedProductValue.Name;
            }
        }

        private void ShowOutputsPicker(Object obj)
        {
            if (obj != null)
            {
                // Works the same way as ShowProductsPicker, but for the output picker.
                var picker = (Xamarin.Forms.Picker)obj;
                picker.Focus();
                picker.SelectedIndexChanged += OutputsPicker_SelectedIndexChanged;
            }
        }

        private void OutputsPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Xamarin.Forms.Picker)sender;
            if (picker != null && picker.SelectedIndex >= 0)
            {
                SelectedOutputValue = (Outputs)picker.SelectedItem;
                SelectedOutputFriendlyName = SelectedOutputValue.FriendlyName;
            }
        }

        /// <summary>
        /// To Save the Product and Output device details.
        /// </summary>
        private async Task SaveProductOutputs()
        {
            // Does nothing unless both a product and an output are selected; the output becomes
            // null once every offered output has been attached.
            if (SelectedOutputValue != null && SelectedProductValue != null)
            {
                // A ratio is required only while the ratio field is visible, that is, for PID
                // loops.
                if (IsOutputRatioVisible && OutPutRatio <= 0)
                {
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(AppResources.txtOutPutRatio);
                }
                else
                {
                    ProductOutputDevice productOutputDevice = new ProductOutputDevice();

                    // A new device gets OutputDeviceId 0.
                    productOutputDevice.OutputDeviceId = 0;
                    productOutputDevice.ProductId = SelectedProductValue.ProductId;
                    // The name format matters: the populate method hides an output by checking
                    // whether an attached device name ends with its friendly name.
                    productOutputDevice.ProductOutputDeviceName = string.Format("{0} / {1}", SelectedProductValue.Name, SelectedOutputValue.FriendlyName);
                    productOutputDevice.Ratio = OutPutRatio;

                    // The new device is put first and the existing devices are appended after it,
                    // so the latest addition appears at the top of the list.
                    List<ProductOutputDevice> productOutputDevices = new List<ProductOutputDevice>();
                    productOutputDevices.Add(productOutputDevice);

                    if (ControlLoopSettings.SlaveDetails?.SelectedProductOutputDevices != null)
                    { 
                        productOutputDevices.AddRange(ControlLoopSettings.SlaveDetails?.SelectedProductOutputDevices); 
                    }

                    // Reuses the existing Slave when there is one. IsChanged marks it as modified
                    // for whatever later reads ControlLoopSettings.
                    var slaveDetails = ControlLoopSettings.SlaveDetails != null ? ControlLoopSettings.SlaveDetails : new Slave();                    
                    slaveDetails.SelectedProductOutputDevices = productOutputDevices;
                    slaveDetails.IsChanged = true;
                    ControlLoopSettings.SlaveDetails = slaveDetails;
                    OutPutRatio = 0;
                    // Removes the attached output from the picker immediately and selects the next
                    // one, or clears the selection when none are left.
                    OutputConnection.Remove(SelectedOutputValue);
                    if (OutputConnection.Any())
                    {
                        SelectedOutputValue = OutputConnection.First();
                        SelectedOutputFriendlyName = SelectedOutputValue.FriendlyName;
                    }
                    else
                    {
                        SelectedOutputValue = null;
                        SelectedOutputFriendlyName = "";
                    }
                    // Rebuilds the pickers and the device list from the updated settings; this
                    // also resets the product picker to the first product.
                    PopulateSelectedSlaveOutputDevices();
                }                
            }

        }

        private async void RemoveSlave(ProductOutputDevice productOutputDeviceItem)
        {
            // The positive button is labelled with txtNo and the negative button with txtYes. A
            // false response therefore means the user tapped the button labelled txtYes, which is
            // why removal happens on !responce.
            var responce = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(AppResources.txtDeleteItem, null, AppResources.txtNo, AppResources.txtYes);

            // A fresh Slave with IsChanged set replaces the settings' slave object and carries the
            // same, now shorter, device list.
            Slave slaveDetails = new Slave();
            slaveDetails.IsChanged = true;
            if (!responce && ControlLoopSettings != null && ControlLoopSettings.SlaveDetails != null && ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices != null)
            {
                // Removes the tapped device from the loop's list; the populate call below then
                // offers its output in the picker again.
                ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices.Remove(productOutputDeviceItem);
                slaveDetails.SelectedProductOutputDevices = ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices;
                ControlLoopSettings.SlaveDetails = slaveDetails;
                PopulateSelectedSlaveOutputDevices();
            }
        }

    }
}
