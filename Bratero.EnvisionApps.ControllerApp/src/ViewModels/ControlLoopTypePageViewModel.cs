/*
 * Runs the page that lists one controller's control loops and its manual-control summary, and lets
 * the user refresh, fetch, submit or discard that controller's configuration through the web APIs.
 * OnNavigatedTo reads the controller's identity either from notification parameters or from stored
 * navigation parameters and shows the loops cached in the shared configuration view model. When
 * nothing is pending, it also starts PopulateControlLoops, which checks the server's pending
 * requests and prepares JSON at the same time. The pending-request checks choose between a saved
 * request's configuration, a fetch prompt and the cached configuration, and the loading paths
 * finish in MappingControllerConfiguration on the main thread, which rebuilds the list and its
 * flags. The constructor subscribes to RefreshControlLoopsEvent, and Destroy removes that
 * subscription with the stored token.
 */
using System;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using System.Linq;
using Xamarin.Forms;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Prism.Events;
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.EnvisionApps.Library.AppCore.Helpers;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
	/// <summary>
	/// Defines the <see cref="ControlLoopTypePageViewModel"/>.
	/// </summary>
	public class ControlLoopTypePageViewModel : ViewModelBase, INavigationAware, INavigatedAware
	{
		#region Fields

		/// <summary>
		/// Defines the mControllerId.
		/// </summary>
		private int mControllerId;

		/// <summary>
		/// Defines the mConTechId.
		/// </summary>
		private int mConTechId;

		/// <summary>
		/// Defines the mControlLoopTapCount.
		/// </summary>
		private int mControlLoopTapCount;

		/// <summary>
		/// Defines the mFavoriteImage.
		/// </summary>
		private string mFavoriteImage;

		/// <summary>
		/// Defines the mIsHasPendingChanges.
		/// </summary>
		private bool mIsHasPendingChanges = false;

		/// <summary>
		/// Defines the mIsManualControlVisible.
		/// </summary>
		private bool mIsManualControlVisible = false;

		/// <summary>
		/// Defines the mIsHasManualControlPendingChanges.
		/// </summary>
		private bool mIsHasManualControlPendingChanges = false;

		/// <summary>
		/// Defines the SelectedFacilityId.
		/// </summary>
		private int mSelectedFacilityId;

		/// <summary>
		/// Defines the mHasTrainInfo.
		/// </summary>
		private bool? mHasTrainInfo;

		/// <summary>
		/// Defines the mIsNextGenController.
		/// </summary>
		private bool mIsNextGenController = false;

		/// <summary>
		/// Defines the mIsEnable.
		/// </summary>
		private bool mIsEnable = false;

		/// <summary>
		/// Defines the mIsControlLoopEnable.
		/// </summary>
		private bool mIsControlLoopEnable = false;

		/// <summary>
		/// Defines the selectedAlarm.
		/// </summary>
		private Models.Alarm mSelectedAlarm;

		/// <summary>
		/// Defines the notificationType.
		/// </summary>
		private short mNotificationType;

		/// <summary>
		/// Defines the notificationFlag.
		/// </summary>
		private bool mNotificationFlag;

		/// <summary>
		/// Defines the activeManualControlCountColor.
		/// </summary>
		private Color mActiveManualControlCountColor;

		/// <summary>
		/// Defines the mManualControlCount.
		/// </summary>
		private int mManualControlCount;

		/// <summary>
		/// Defines the mHasControlLoopsAvailable.
		/// </summary>
		private bool mHasControlLoopsAvailable;

		/// <summary>
		/// Defines the eventAggregator.
		/// </summary>
		private IEventAggregator mEventAggregator;

		/// <summary>
		/// Defines the subscription token of the refresh control loops event.
		/// </summary>
		private SubscriptionToken mRefreshControlLoopsToken;

		/// <summary>
		/// Defines the mControllerType.
		/// </summary>
		private ControllerType mControllerType;

		/// <summary>
		/// Defines the selectedControlLoop.
		/// </summary>
		private Models.ControlLoopType mSelectedControlLoop;

		/// <summary>
		/// Defines the manualControlLoopSetting.
		/// </summary>
		private Models.ControlLoopSetting mManualControlLoopSetting;

		/// <summary>
		/// Defines the ControllerViewModel.
		/// </summary>
		private IControllersViewModel mControllerViewModel;

		/// <summary>
		/// Defines the ActiveAlarmsViewModel.
		/// </summary>
		private IAlarmsViewModel mAlarmsViewModel;

		/// <summary>
		/// Defines the mFacilitiesViewModel.
		/// </summary>
		private IFacilitiesViewModel mFacilitiesViewModel;

		/// <summary>
		/// Defines the mConfigurationViewModel.
		/// </summary>
		private IConfigurationViewModel mConfigurationViewModel;

		/// <summary>
		/// Defines the mControllerConfiguration.
		/// </summary>
		private Models.ControllerConfiguration mControllerConfiguration;

		/// <summary>
		/// Defines the mAlarmManagerRequests.
		/// </summary>
		private List<AlarmManagerRequest> mAlarmManagerRequests;

		/// <summary>
		/// Defines the mControllerPlatform.
		/// </summary>
		private int? mControllerPlatform;

		/// <summary>
		/// Defines the control loop list.
		/// </summary>
		private ObservableCollection<Models.ControlLoopType> mControlLoops;

		#endregion

		#region Binding Properties

		/// <summary>
		/// Gets or sets the OnControlLoopSelectedCommand.
		/// </summary>
		public System.Windows.Input.ICommand OnControlLoopSelectedCommand { get; set; }

		/// <summary>
		/// Gets or sets the PopulateControlLoopsCommand.
		/// </summary>
		public DelegateCommand PopulateControlLoopsCommand { get; }

		/// <summary>
		/// Gets or sets the ShowManualControlCommand.
		/// </summary>
		public DelegateCommand ShowManualControlCommand { get; }

		/// <summary>
		/// Gets or sets the SubmitAllCommand.
		/// </summary>
		public DelegateCommand SubmitAllCommand { get; }

		/// <summary>
		/// Gets or sets the DiscardAllCommand.
		/// </summary>
		public DelegateCommand DiscardAllCommand { get; }

		/// <summary>
		/// Gets or sets the ShowRefreshCommand.
		/// </summary>
		public DelegateCommand ShowRefreshCommand { get; }

		/// <summary>
		/// Gets or sets the FavoriteImage.
		/// </summary>
		public string FavoriteImage
		{
			get
			{
				return mFavoriteImage;
			}

			set
			{
				// Raises the change notification again only when SetProperty reports that the
				// stored value actually changed.
				if (SetProperty(ref mFavoriteImage, value, nameof(FavoriteImage)))
				{
					RaisePropertyChanged(nameof(FavoriteImage));
				}
			}
		}

		/// <summary>
		/// Gets or sets the ManualControlLoopSetting.
		/// </summary>
		public Models.ControlLoopSetting ManualControlLoopSetting
		{
			get
			{
				return mManualControlLoopSetting;
			}

			set
			{
				mManualControlLoopSetting = value;
				RaisePropertyChanged(nameof(ManualControlLoopSetting));
			}
		}

		/// <summary>
		/// Gets or sets the ControlLoopList.
		/// </summary>
		public ObservableCollection<Models.ControlLoopType> ControlLoopList
		{
			get
			{
				return mControlLoops;
			}

			set
			{
				mControlLoops = value;
				RaisePropertyChanged(nameof(ControlLoopList));
			}
		}

		/// <summary>
		/// Gets or sets the ControllerConfiguration.
		/// </summary>
		public Models.ControllerConfiguration ControllerConfiguration
		{
			get
			{
				return mControllerConfiguration;
			}

			set
			{
				mControllerConfiguration = value;
				RaisePropertyChanged(nameof(ControllerConfiguration));
			}
		}

		/// <summary>
		/// Gets or sets the AlarmManagerRequests.
		/// </summary>
		public List<AlarmManagerRequest> AlarmManagerRequests
		{
			get
			{
				return mAlarmManagerRequests;
			}
			set
			{
				mAlarmManagerRequests = value;
				RaisePropertyChanged(nameof(AlarmManagerRequests));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether HasTrainInfo.
		/// </summary>
		public bool? HasTrainInfo
		{
			get
			{
				// A null value is replaced by false and stored on the first read, so bindings
				// never receive null from this getter. The setter can still store null, which the
				// next read turns back into false.
				if (mHasTrainInfo == null)
				{
					mHasTrainInfo = false;
				}
				return mHasTrainInfo;
			}

			set
			{
				mHasTrainInfo = value;
				RaisePropertyChanged(nameof(HasTrainInfo));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether HasPendingChanges.
		/// </summary>
		public bool HasPendingChanges
		{
			get
			{
				return mIsHasPendingChanges;
			}

			set
			{
				mIsHasPendingChanges = value;
				RaisePropertyChanged(nameof(HasPendingChanges));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsManualControlVisible.
		/// </summary>
		public bool IsManualControlVisible
		{
			get
			{
				return mIsManualControlVisible;
			}

			set
			{
				mIsManualControlVisible = value;
				RaisePropertyChanged(nameof(IsManualControlVisible));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether HasManualControlPendingChanges.
		/// </summary>
		public bool HasManualControlPendingChanges
		{
			get
			{
				return mIsHasManualControlPendingChanges;
			}

			set
			{
				mIsHasManualControlPendingChanges = value;
				RaisePropertyChanged(nameof(HasManualControlPendingChanges));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether HasControlLoopsAvailable.
		/// </summary>
		public bool HasControlLoopsAvailable
		{
			get
			{
				return mHasControlLoopsAvailable;
			}

			set
			{
				mHasControlLoopsAvailable = value;
				RaisePropertyChanged(nameof(HasControlLoopsAvailable));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsEnable.
		/// </summary>
		public bool IsEnable
		{
			get
			{
				return mIsEnable;
			}

			set
			{
				mIsEnable = value;
				RaisePropertyChanged(nameof(IsEnable));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsControlLoopEnable.
		/// </summary>
		public bool IsControlLoopEnable
		{
			get
			{
				return mIsControlLoopEnable;
			}

			set
			{
				mIsControlLoopEnable = value;
				RaisePropertyChanged(nameof(IsControlLoopEnable));
			}
		}

		/// <summary>
		/// Gets or sets the mManualControlCount.
		/// </summary>
		public int ManualControlCount
		{
			get
			{
				return mManualControlCount;
			}

			set
			{
				mManualControlCount = value;
				RaisePropertyChanged(nameof(ManualControlCount));
			}
		}

		/// <summary>
		/// Gets or sets the active manual control count color.
		/// </summary>
		public Color ActiveManualControlCountColor
		{
			get
			{
				return mActiveManualControlCountColor;
			}
			set
			{
				// Color is a value type compared by its components, so assigning an equal color
				// raises no notification.
				if (mActiveManualControlCountColor != value)
				{
					mActiveManualControlCountColor = value;
					RaisePropertyChanged(nameof(ActiveManualControlCountColor));
				}
			}
		}

		#endregion

		#region Init

		/// <summary>
		/// Initializes a new instance of the <see cref="ControlLoopTypePageViewModel"/> class.
		/// </summary>
		/// <param name="navigationService">The navigationService<see cref="INavigationService"/>.</param>
		/// <param name="eventAggregatorInstance">The eventAggregatorInstance<see cref="IEventAggregator"/>.</param>
		/// <param name="controllerViewModel">The controllerViewModel<see cref="IControllersViewModel"/>.</param>
		/// <param name="alarmsViewModel">The alarmsViewModel<see cref="IAlarmsViewModel"/>.</param>
		/// <param name="facilitiesViewModel">The facilitiesViewModel<see cref="IFacilitiesViewModel"/>.</param>
		/// <param name="userProfileViewModel">The userProfileViewModel<see cref="IUserProfileViewModel"/>.</param>
		/// <param name="configurationViewModel">The configurationViewModel<see cref="IConfigurationViewModel"/>.</param>
		public ControlLoopTypePageViewModel(INavigationService navigationService, IEventAggregator eventAggregatorInstance, IControllersViewModel controllerViewModel, IAlarmsViewModel alarmsViewModel, IFacilitiesViewModel facilitiesViewModel, IUserProfileViewModel userProfileViewModel, ICustomNavigationHelper customNavigationHelper, IConfigurationViewModel configurationViewModel)
			: base(navigationService, customNavigationHelper, "Control Loop Screen")
		{
			// The title is written to App.Instance.CurrentPage on every arrival, so changing it
			// changes what the app records as the current page.
			Title = "Control Loop List";
			mControllerViewModel = controllerViewModel;
			mAlarmsViewModel = alarmsViewModel;
			mFacilitiesViewModel = facilitiesViewModel;
			mConfigurationViewModel = configurationViewModel;
			mEventAggregator = eventAggregatorInstance;
			// Each command starts an async method from a lambda. Execute returns before that work
			// finishes, so callers such as OnNavigatedTo and the event handler do not wait for
			// loading.
			PopulateControlLoopsCommand = new DelegateCommand(async () => await PopulateControlLoops());
			SubmitAllCommand = new DelegateCommand(async () => await SaveConfiguration());
			ShowRefreshCommand = new DelegateCommand(async () => await RefreshControlLoopListAsync());
			DiscardAllCommand = new DelegateCommand(() => DiscardAllConfiguration());
			ShowManualControlCommand = new DelegateCommand(() => OnManualControlSelected());
			OnControlLoopSelectedCommand = new Command<ItemTapCommandContext>(OnControlLoopSelected);
			// The token is kept so that Destroy can unsubscribe. Each published
			// RefreshControlLoopsEvent reruns the full population, including the pending-request
			// check.
			mRefreshControlLoopsToken = mEventAggregator.GetEvent<App.RefreshControlLoopsEvent>().Subscribe(() => {
				PopulateControlLoopsCommand.Execute();
			});
			
		}

		/// <summary>
		/// The UpdateManualControlCount.
		/// </summary>
		private void UpdateManualControlCount()
		{
			// Rereads the manual-control setting for the current controller from the shared
			// configuration view model. When it comes back null, the count, color, visibility and
			// pending flag keep their previous values.
			ManualControlLoopSetting = mConfigurationViewModel.GetManualControlLoopSettingByControllerId(mControllerId);
			if (ManualControlLoopSetting != null)
			{
				// The color depends only on whether the details list exists, not on its size. An
				// empty list gives Red while the count below is 0 and the badge is hidden.
				ActiveManualControlCountColor = ManualControlLoopSetting.ManualControlDetails != null
												? (Color)Application.Current.Resources["Red"]
												: (Color)Application.Current.Resources["White"];
				ManualControlCount = ManualControlLoopSetting.ManualControlDetails != null
										? ManualControlLoopSetting.ManualControlDetails.Count
										: 0;
				if (ManualControlCount == 0)
				{
					IsManualControlVisible = false;
				}
				else
				{
					IsManualControlVisible = true;
				}

				// A pending manual setting alone forces HasPendingChanges to true. Otherwise the
				// flag is recomputed from the loops; for example, one loop whose RequestStatusId
				// is the enum name "Pending" sets it to true, and a null list gives false.
				if (ManualControlLoopSetting.RequestStatusId != null && ManualControlLoopSetting.RequestStatusId.Equals(RequestStatus.Pending.ToString()))
				{
					HasPendingChanges = true;
				}
				else
				{
					HasPendingChanges = ControlLoopList != null && ControlLoopList.Any(c => c.RequestStatusId != null && c.RequestStatusId.Equals(RequestStatus.Pending.ToString()));
				}
			}
		}

		/// <summary>
		/// The RefreshControlLoopListAsync.
		/// </summary>
		private async Task RefreshControlLoopListAsync()
		{
			// Connectivity is checked first. When offline, an alert is shown and no request is
			// made.
			if (await App.IsDataConnected())
			{
				// The first lambda does the work and the ex lambda hides the loading indicator and
				// shows the failure toast. The diagnostics object only labels the call with the
				// controller and user ids.
				await AlarmsServiceClientHelper.PerformActionAsync(() =>
					{
						UserDialogs.Instance.ShowLoading(AppResources.txtValidatingRequests);
						// Result blocks until the pending requests arrive. The "as" cast gives
						// null for anything that is not a List, and null is then treated the same
						// as having no requests.
						AlarmManagerRequests = App.WebApi.GetPendingRequests(mControllerId, (int)App.WebUser.UserId).Result as List<AlarmManagerRequest>;
						if (AlarmManagerRequests != null && AlarmManagerRequests.Any())
						{
							// Only fetch-configuration requests made by the current user count
							// here. A save request, or a fetch requested by another user, falls
							// through to the refresh prompt.
							var requests = AlarmManagerRequests.Where(c => c.RequestType == LiteConfigRequestType.GetControllerConfig && c.RequestedBy == App.WebUser.UserId).ToList();
							if (requests != null && requests.Any())
							{
								UserDialogs.Instance.HideLoading();
								ShowFetchConfigurationPopup();
								UserDialogs.Instance.HideLoading();
							}
							else
							{
								UserDialogs.Instance.HideLoading();
								ShowRefreshControlLoopsPopup();
							}
						}
						else
						{
							UserDialogs.Instance.HideLoading();
							ShowRefreshControlLoopsPopup();
						}
						return true;
					},
					ex =>
					{
						UserDialogs.Instance.HideLoading();
						ShowToastMessage(AppResources.txtFailureMessage);
					},
					new ServiceDiagnostics
					{
						ServiceName = "GetPendingRequests",
						ServiceDetails = new Dictionary<string, string>
						{
							{ "controllerID", mControllerId.ToString() },
							{ "userId", App.WebUser.UserId.ToString() }
						}
					});
			}
			else
			{
				App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
			}
		}

		/// <summary>
		/// The ShowRefreshControlLoopsPopup.
		/// </summary>
		private async void ShowRefreshControlLoopsPopup()
		{
			// The prompt runs on the main thread. Because this method is async void,
			// RefreshControlLoopListAsync continues without waiting for the user's answer.
			Device.BeginInvokeOnMainThread(async () =>
			{
				// ConfirmAsync returns true for its ok button, which here carries the txtNo label.
				// The refresh below therefore runs only when the user picks the button labelled
				// txtYes.
				var result = await UserDialogs.Instance.ConfirmAsync(AppResources.txtPendingChangesalert, null, AppResources.txtNo, AppResources.txtYes);
				if (!result)
				{
					UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
					await AlarmsServiceClientHelper.PerformActionAsync(() =>
						{
							// The returned value is not used. After this call the page reloads the
							// cached configuration to show the result.
							App.WebApi.GetControllerConfiguration(mControllerId, (int)App.WebUser.UserId, null);
							return true;
						},
						ex =>
						{
							UserDialogs.Instance.HideLoading();
							ShowToastMessage(AppResources.txtFailureMessage);
						},
						new ServiceDiagnostics
						{
							ServiceName = "GetControllerConfiguration",
							ServiceDetails = new Dictionary<string, string>
						{
							{ "controllerId", mControllerId.ToString() },
							{ "userId", App.WebUser.UserId.ToString() }
						}
						});
					// The cached reload starts without being awaited and shows and hides its own
					// loading indicator, so the HideLoading and the alert that follow can run
					// before it completes.
					PopulateCachedConfiguration();
					UserDialogs.Instance.HideLoading();
					App.Instance.DisplayAlert(AppResources.txtRequestSubmitAlert, AppResources.txtOk);
				}
			});
		}

		/// <summary>
		/// The ShowPendingSaveConfigurationPopup.
		/// </summary>
		/// <param name="RequestGUID">The RequestGUID<see cref="Guid"/>.</param>
		private void ShowPendingSaveConfigurationPopup(Guid RequestGUID)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				// The ok slot carries txtCANCEL and the cancel slot carries txtOk, so only the
				// txtOk choice makes the result false and loads the pending save request.
				var result = await UserDialogs.Instance.ConfirmAsync(AppResources.txtPendingSaveRequestAlert, null, AppResources.txtCANCEL, AppResources.txtOk);
				if (!result)
				{
					UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
					await AlarmsServiceClientHelper.PerformActionAsync(() =>
					{
						// The configuration attached to the pending save request replaces
						// ControllerConfiguration. IsEnable is false for configurations loaded
						// from a request and true for the cached one, and
						// MappingControllerConfiguration passes it on to MappingJSON.
						var configuration = App.WebApi.GetConfigurationByRequestId(RequestGUID).Result;
						if (configuration != null)
						{
							ControllerConfiguration = new Models.ControllerConfiguration(configuration);
							IsEnable = false;
						}
						// The mapping is queued on the main thread even when no configuration came
						// back, so the list is rebuilt from whatever ControllerConfiguration
						// currently holds.
						Device.BeginInvokeOnMainThread(() => MappingControllerConfiguration());
						UserDialogs.Instance.HideLoading();
						return true;
					},
					ex =>
					{
						UserDialogs.Instance.HideLoading();
						Device.BeginInvokeOnMainThread(() =>
						{
							ShowToastMessage(AppResources.txtFailureMessage);
						});
					},
					new ServiceDiagnostics
					{
						ServiceName = "GetConfigurationByRequestId",
						ServiceDetails = new Dictionary<string, string>
						{
							{ "requestGuid", RequestGUID.ToString() }
						}
					}
				);
				}
			});
		}

		/// <summary>
		/// The ShowFetchConfigurationPopup.
		/// </summary>
		private void ShowFetchConfigurationPopup()
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				// Choosing the txtBack button (the ok slot) returns true and navigates back.
				// Choosing txtOk returns false and reloads the cached configuration.
				var result = await UserDialogs.Instance.ConfirmAsync(AppResources.txtFetchRequestAlert, null, AppResources.txtBack, AppResources.txtOk);
				if (!result)
				{
					PopulateCachedConfiguration();
				}
				else
				{
					Device.BeginInvokeOnMainThread(async () =>
					{
						await NavigateBackAsync();
					});
				}
			});
		}

		/// <summary>
		/// The DiscardAllConfiguration.
		/// </summary>
		private async void DiscardAllConfiguration()
		{
			// Discarding means reloading the cached configuration from the server, which replaces
			// ControllerConfiguration when one is returned. Nothing is sent when offline.
			if (await App.IsDataConnected())
			{
				PopulateCachedConfiguration();
			}
			else
			{
				App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
			}
		}

		/// <summary>
		/// The SaveConfiguration.
		/// </summary>
		private async Task SaveConfiguration()
		{
			if (await App.IsDataConnected())
			{
				// The action does nothing when ControllerConfiguration is null. Otherwise a
				// pending save request is shown first; only when there is none does the page
				// authenticate and submit the current configuration.
				await AlarmsServiceClientHelper.PerformActionAsync(async () =>
					{
						if (ControllerConfiguration != null)
						{
							UserDialogs.Instance.ShowLoading(AppResources.txtValidatingRequests);
							AlarmManagerRequests = App.WebApi.GetPendingRequests(mControllerId, (int)App.WebUser.UserId).Result as List<AlarmManagerRequest>;
							if (AlarmManagerRequests != null && AlarmManagerRequests.Any())
							{
								// Save requests from any user count here, unlike the refresh
								// check, which counts only the current user's fetch requests.
								var requests = AlarmManagerRequests.Where(c => c.RequestType == LiteConfigRequestType.SaveConfig).ToList();
								if (requests != null && requests.Any())
								{
									UserDialogs.Instance.HideLoading();
									// Only the first matching request, in the order the server
									// returned them, is offered to the user.
									ShowPendingSaveConfigurationPopup(requests[0].RequestGUID);
								}
								else
								{
									UserDialogs.Instance.HideLoading();
									// Authenticate receives the current connectivity flag, and its
									// result is stored on App. Saving goes ahead only if the
									// device is still connected, the client reports itself
									// authenticated and the result is not null.
									App.LiteConfiguratorAuthenticationResult = App.LiteConfiguratorWebApi.Authenticate(await App.IsDataConnected()).Result;
									if (await App.IsDataConnected() && App.LiteConfiguratorWebApi.IsAuthenticated && App.LiteConfiguratorAuthenticationResult != null)
									{
										PopulateSaveConfiguration();
									}
								}
							}
							else
							{
								UserDialogs.Instance.HideLoading();
								App.LiteConfiguratorAuthenticationResult = App.LiteConfiguratorWebApi.Authenticate(await App.IsDataConnected()).Result;
								if (await App.IsDataConnected() && App.LiteConfiguratorWebApi.IsAuthenticated && App.LiteConfiguratorAuthenticationResult != null)
								{
									PopulateSaveConfiguration();
								}
							}
						}
						return true;
					},
					ex =>
					{
						// On failure the pending flag is cleared and a full reload is started on a
						// thread-pool task without being awaited, then the failure toast is shown.
						UserDialogs.Instance.HideLoading();
						HasPendingChanges = false;
						Task.Run(async () => await PopulateControlLoops());
						ShowToastMessage(AppResources.txtFailureMessage);
					},
					new ServiceDiagnostics
					{
						ServiceName = "GetPendingRequests",
						ServiceDetails = new Dictionary<string, string>
						{
							{ "controllerID", mControllerId.ToString() },
							{ "userId", App.WebUser.UserId.ToString() }
						}
					});
			}
			else
			{
				App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
			}
		}

		/// <summary>
		/// The PopulateSaveConfiguration.
		/// </summary>
		private async void PopulateSaveConfiguration()
		{
			// SaveControllerConfiguration returns a string. A string that parses as a GUID is
			// treated as the new request's id and used to load that request's configuration; any
			// other string is shown to the user as the alert text.
			UserDialogs.Instance.ShowLoading(AppResources.txtSaving);
			Guid guid;
			await AlarmsServiceClientHelper.PerformActionAsync(async () =>
			{
				var result = App.LiteConfiguratorWebApi.SaveControllerConfiguration(ControllerConfiguration, (int)App.WebUser.UserId, null, null).Result;
				UserDialogs.Instance.HideLoading();
				UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
				// For example, a result such as a plain error sentence fails TryParse, which leads
				// to revalidation and an alert that displays that sentence.
				if (Guid.TryParse(result, out guid))
				{
					await AlarmsServiceClientHelper.PerformActionAsync(() =>
					{
						var configuration = App.WebApi.GetConfigurationByRequestId(guid).Result;
						if (configuration != null)
						{
							ControllerConfiguration = new Models.ControllerConfiguration(configuration);
							IsEnable = false;
							// Here the mapping is queued only when a configuration came back, so a
							// null response leaves the displayed list as it was.
							Device.BeginInvokeOnMainThread(() => MappingControllerConfiguration());
						}

						UserDialogs.Instance.HideLoading();
						App.Instance.DisplayAlert(AppResources.txtRequestSubmitAlert, AppResources.txtOk);
						return true;
					},
					ex =>
					{
						UserDialogs.Instance.HideLoading();
						Device.BeginInvokeOnMainThread(() =>
						{
							ShowToastMessage(AppResources.txtFailureMessage);
						});
					},
					new ServiceDiagnostics
					{
						ServiceName = "GetConfigurationByRequestId",
						ServiceDetails = new Dictionary<string, string>
						{
							{ "requestGuid", guid.ToString() }
						}
					}
				  );
				}
				else
				{
					// ValidatePendingRequests is async void, so the flag reset and the alert run
					// while it is still fetching pending requests.
					ValidatePendingRequests();
					HasPendingChanges = false;
					App.Instance.DisplayAlert(result, AppResources.txtOk);
				}
				return true;
			},
			ex =>
			{
				UserDialogs.Instance.HideLoading();
				ShowToastMessage(AppResources.txtFailureMessage);
			});
		}

		/// <summary>
		/// The MappingControllerConfiguration.
		/// </summary>
		private void MappingControllerConfiguration()
		{
			// Callers run this through Device.BeginInvokeOnMainThread, because it replaces bound
			// collections and flags. Nothing happens at all when the configuration view model is
			// null.
			if (mConfigurationViewModel != null)
			{
				// The value returned by AddControllerConfiguration replaces
				// ControllerConfiguration. MappingJSON then runs only when that value is not null,
				// with the current IsEnable and controller type.
				ControllerConfiguration = mConfigurationViewModel.AddControllerConfiguration(ControllerConfiguration);
				if (ControllerConfiguration != null)
					mConfigurationViewModel.MappingJSON(IsEnable, mControllerType);
				// The loop list is reread from the shared view model after mapping, so it reflects
				// the configuration that was just added.
				ControlLoopList = mConfigurationViewModel.GetControlLoopByControllerId(mControllerId);
				if (ControlLoopList != null && ControlLoopList.Any())
				{
					// HasControlLoopsAvailable is set to false when loops exist and to true in the
					// else branch, where the list is null or empty.
					HasControlLoopsAvailable = false;
					foreach (var cLoop in ControlLoopList)
					{
						// Loops whose status is "Failure" are disabled. OnControlLoopSelected also
						// refuses to open them.
						if (cLoop.ControlLoopStatus != null && cLoop.ControlLoopStatus.Equals("Failure"))
						{
							cLoop.IsControlLoopEnable = false;
						}

						cLoop.ControlLoopSequence = 0; // Reset control loop sequence to 0 before apply the CLs sequence by product Id
					}

					// Apply sequence per product Id
					if (mControllerType == ControllerType.Velrirel6000)
					{
						// On Velrirel6000 controllers, loops that share a product id are numbered
						// in list order. Only product ids with more than one loop are numbered.
						// Example: three loops with product 5 get sequences 0, 1 and 2, and a lone
						// loop with product 7 keeps the 0 it was reset to.
						var controlLoopsGroup = ControlLoopList.GroupBy(x => x.ProductDetail.ProductId)
						.Where(g => g.Count() > 1)
						.Select(y => new { Element = y.Key, Counter = y.Count() });

						// Groups keyed by product id 0 are skipped, so loops with product 0 keep
						// the 0 they were reset to, even when there are several of them.
						foreach (var item in controlLoopsGroup)
						{
							if (item.Element != 0)
							{
								int sequence = 0;
								// ToList is what runs the lazy Select, and the Select is what
								// writes each ControlLoopSequence. The captured sequence variable
								// counts up across that product's loops in list order.
								var productControlLoops = ControlLoopList.Where(i => i.ProductDetail.ProductId == item.Element).Select((j) =>
								{
									j.ControlLoopSequence = sequence;
									sequence++;
									return j;
								}).ToList();
							}
						}
					}

					// Train Info
					if (ControlLoopList.Select((c) => c.TrainInfo).Any(trainInfo => trainInfo != null))
					{
						// HasTrainInfo is true when at least one loop carries TrainInfo. The
						// message sent next lets other parts of the app read the new value.
						HasTrainInfo = true;
					}
					else
					{
						HasTrainInfo = false;
					}

					// Send HasTrainInfo info
					GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new GalaSoft.MvvmLight.Messaging.NotificationMessage(this, ""), "HasTrainInfo");
					
					// Has pending changes
					if (ControlLoopList.Select((c)=> c.RequestStatusId).Any(requeststatusID => requeststatusID != null && requeststatusID.Equals(RequestStatus.Pending.ToString())))
					{
						// Pending state here comes from the loops only. UpdateManualControlCount
						// runs afterwards and can still turn the flag on because of a pending
						// manual setting.
						HasPendingChanges = true;
					}
					else
					{
						HasPendingChanges = false;
					}
				}
				else
				{
					HasPendingChanges = false;
					HasControlLoopsAvailable = true;
				}

				// Runs last, so the manual-control count, color and pending override always
				// reflect the configuration that was just mapped.
				UpdateManualControlCount();
			}
		}

		/// <summary>
		/// The OnManualControlSelected.
		/// </summary>
		private void OnManualControlSelected()
		{
			// Manual control is opened with a null selected loop. The other parameters still carry
			// the controller, facility and titles.
			ClearNavigationParameters();
			PrepareNavigationParameters(null);
			NavigateTo(nameof(Views.ManualControlPage), null);
		}

		/// <summary>
		/// Prepares the parameters to be passed to the next screen.
		/// </summary>
		/// <param name="SelectedControlLoop">The SelectedControlLoop<see cref="Models.ControlLoopType"/>.</param>
		private void PrepareNavigationParameters(Models.ControlLoopType SelectedControlLoop)
		{
			// The keys written here match the ones OnNavigatedTo reads, so the same set describes
			// the controller on each page. SelectedAlarm is always written, as null when no alarm
			// was chosen.
			SetNavigationParameter("SelectedControlLoop", SelectedControlLoop);
			SetNavigationParameter("ControllerId", mControllerId);
			SetNavigationParameter("FacilityId", mSelectedFacilityId);
			SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
			SetNavigationParameter("ControllerNameSerialNumber", NavigationBarExtendedTitle);
			SetNavigationParameter("ControllerTechId", mConTechId);
			SetNavigationParameter("IsNextGenController", mIsNextGenController);
			SetNavigationParameter("ControllerPlatform", mControllerPlatform);
			if (mSelectedAlarm != null)
				SetNavigationParameter("SelectedAlarm", mSelectedAlarm);
			else
				SetNavigationParameter("SelectedAlarm", null);
		}

		/// <summary>
		/// The ValidatePendingRequests.
		/// </summary>
		private async void ValidatePendingRequests()
		{
			// Decides what to load. A save request by any user leads to a prompt, a fetch request
			// by any user leads to the fetch popup, and with neither, or with no requests at all,
			// the cached configuration is loaded.
			await AlarmsServiceClientHelper.PerformActionAsync(() =>
				{
					AlarmManagerRequests = App.WebApi.GetPendingRequests(mControllerId, (int)App.WebUser.UserId).Result as List<AlarmManagerRequest>;
					if (AlarmManagerRequests != null && AlarmManagerRequests.Any())
					{
						var requests = AlarmManagerRequests.Where(c => c.RequestType == LiteConfigRequestType.SaveConfig).ToList();
						if (requests != null && requests.Any())
						{
							UserDialogs.Instance.HideLoading();
							Device.BeginInvokeOnMainThread(async () =>
							{
								// Choosing txtBack (the ok slot) returns true and navigates back.
								// Choosing txtOk loads the configuration of the first save
								// request.
								var result = await UserDialogs.Instance.ConfirmAsync(AppResources.txtSaveRequestAlert, null, AppResources.txtBack, AppResources.txtOk);
								if (!result)
								{
									PopulateControllerConfiguration(requests[0].RequestGUID);
								}
								else
								{
									await NavigateBackAsync();
								}
							});
						}
						else if (AlarmManagerRequests.Any(c => c.RequestType == LiteConfigRequestType.GetControllerConfig))
						{
							UserDialogs.Instance.HideLoading();
							ShowFetchConfigurationPopup();
						}
						else
						{
							UserDialogs.Instance.HideLoading();
							PopulateCachedConfiguration();
						}
					}
					else
					{
						UserDialogs.Instance.HideLoading();
						PopulateCachedConfiguration();
					}
					return true;
				},
				ex =>
				{
					UserDialogs.Instance.HideLoading();
					ShowToastMessage(AppResources.txtFailureMessage);
				},
				new ServiceDiagnostics
				{
					ServiceName = "GetPendingRequests",
					ServiceDetails = new Dictionary<string, string>
					{
						{ "controllerID", mControllerId.ToString() },
						{ "userId", App.WebUser.UserId.ToString() }
					}
				});
		}

		/// <summary>
		/// The PopulateControllerConfiguration.
		/// </summary>
		/// <param name="guid">The guid<see cref="Guid"/>.</param>
		private async void PopulateControllerConfiguration(Guid guid)
		{
			// The indicator is hidden once PerformActionAsync completes. When no configuration is
			// returned, no mapping is queued and the displayed list stays unchanged.
			UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
			await AlarmsServiceClientHelper.PerformActionAsync(() =>
			{
				var result = App.WebApi.GetConfigurationByRequestId(guid).Result;
				if (result != null)
				{
					ControllerConfiguration = new Models.ControllerConfiguration(result);
					Device.BeginInvokeOnMainThread(() =>
					{
						MappingControllerConfiguration();
					});
					IsEnable = false;
				}
				return true;
			},
					ex =>
					{
						UserDialogs.Instance.HideLoading();
						Device.BeginInvokeOnMainThread(() =>
						{
							ShowToastMessage(AppResources.txtFailureMessage);
						});
					},
					new ServiceDiagnostics
					{
						ServiceName = "GetConfigurationByRequestId",
						ServiceDetails = new Dictionary<string, string>
						{
							{ "requestGuid", guid.ToString() }
						}
					}
				  );
			UserDialogs.Instance.HideLoading();
		}

		/// <summary>
		/// The PopulateCachedConfiguration.
		/// </summary>
		private async void PopulateCachedConfiguration()
		{
			UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
			await AlarmsServiceClientHelper.PerformActionAsync(() =>
			{
				// Loads the configuration cached on the server for this user and controller. When
				// one exists it replaces ControllerConfiguration and is marked with IsEnable set
				// to true.
				var result = App.WebApi.GetCachedControllerConfiguration((int)App.WebUser.UserId, mControllerId).Result;
				if (result != null)
				{
					ControllerConfiguration = new Models.ControllerConfiguration(result);
					IsEnable = true;
				}
				// The mapping is queued even when no cached configuration was returned, so the
				// existing ControllerConfiguration is mapped again.
				Device.BeginInvokeOnMainThread(() => 
				{
					MappingControllerConfiguration();
				});
				return true;
			},
					ex =>
					{
						UserDialogs.Instance.HideLoading();
						Device.BeginInvokeOnMainThread(() =>
						{
							ShowToastMessage(AppResources.txtFailureMessage);
						});
					},
					new ServiceDiagnostics
					{
						ServiceName = "GetCachedConfiguration",
						ServiceDetails = new Dictionary<string, string>
						{
							{ "userId", App.WebUser.UserId.ToString() },
							{ "controllerID", mControllerId.ToString() }
						}
					}
				  );
			UserDialogs.Instance.HideLoading();
		}
		/// <summary>
		/// Triggered when control loop is selected.
		/// </summary>
		/// <param name="context"></param>
		private void OnControlLoopSelected(ItemTapCommandContext context)
		{
			// While the counter is non-zero, taps are ignored. OnNavigatedTo resets it to 0 on
			// each arrival.
			if (mControlLoopTapCount == 0)
			{
				ClearNavigationParameters();
				object item = context?.Item;
				if (item != null && item is ControlLoopType)
				{
					mSelectedControlLoop = item as Models.ControlLoopType;
					// Loops with a null status or a "Failure" status are not opened. The counter
					// then stays 0, so the next tap is handled normally.
					if (mSelectedControlLoop.ControlLoopStatus != null && mSelectedControlLoop.ControlLoopStatus != "Failure")
					{
						PrepareNavigationParameters(mSelectedControlLoop);
						AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
						AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", mControllerId);
						// OnNavigatedTo starts the population only while this flag is false, so
						// clearing it lets the list reload when the user comes back to this page.
						App.IsPushNotificationEnabled = false;
						NavigateTo(nameof(Views.ControlSettingsPage), null);
						// The counter goes up only when the loop is opened. Further taps are then
						// ignored until the page is navigated to again.
						mControlLoopTapCount++;
					}
				}
			}
		}

		/// <summary>
		/// Executed for populating ControlLoops User Interface.
		/// </summary>
		private async Task PopulateControlLoops()
		{
			// Nothing is fetched when offline; the no-internet alert is shown instead.
			if (await App.IsDataConnected())
			{
				UserDialogs.Instance.ShowLoading(AppResources.txtValidatingRequests);
				await AlarmsServiceClientHelper.PerformActionAsync(() =>
				{
					// Both calls run through Parallel.Invoke. ValidatePendingRequests is async
					// void and returns at its first await, so the loading indicator is hidden by
					// its own branches rather than here.
					Parallel.Invoke(() => ValidatePendingRequests(), () => mConfigurationViewModel.PopulateJson(mControllerType, mConTechId));
					return true;
				},
				ex =>
				{
					UserDialogs.Instance.HideLoading();
					ShowToastMessage(AppResources.txtFailureMessage);
				});
			}
			else
			{
				App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
			}
		}

		/// <summary>
		/// Triggered when navigated away from the current page.
		/// </summary>
		/// <param name="parameters"></param>
		public new void OnNavigatedFrom(INavigationParameters parameters)
		{
			base.OnNavigatedFrom(parameters);
		}

		/// <summary>
		/// The NotificationParameter.
		/// </summary>
		/// <param name="parameters">The parameters<see cref="INavigationParameters"/>.</param>
		public void NotificationParameter(INavigationParameters parameters)
		{
			// Each value is applied only when its key is present, and missing keys keep the
			// previous field values. int.Parse, short.Parse and bool.Parse throw on text they
			// cannot read, which ends navigation handling.
			if (parameters["FacilityDisplayText"] != null)
			{
				NavigationBarTitle = (string)parameters["FacilityDisplayText"];
			}
			if (parameters["FacilityId"] != null)
			{
				mSelectedFacilityId = int.Parse(parameters["FacilityId"].ToString());
			}
			if (parameters["ControllerNameSerialNumber"] != null)
			{
				NavigationBarExtendedTitle = (string)parameters["ControllerNameSerialNumber"];
			}
			if (parameters["ControllerId"] != null)
			{
				mControllerId = int.Parse(parameters["ControllerId"].ToString());
			}
			if (parameters["IsAppClosed"] != null)
			{
				mNotificationFlag = bool.Parse(parameters["IsAppClosed"].ToString());
			}
			if (parameters["NotificationType"] != null)
			{
				mNotificationType = short.Parse(parameters["NotificationType"].ToString());
			}
			if (parameters["ControllerTechId"] != null)
			{
				mConTechId = int.Parse(parameters["ControllerTechId"].ToString());
			}
			if (parameters["IsNextGenController"] != null)
			{
				mIsNextGenController = bool.Parse(parameters["IsNextGenController"].ToString());
			}
			if (parameters["ControllerPlatform"] != null)
			{
				// Casting an object to int? works for a boxed int or null. Any other stored type
				// throws InvalidCastException.
				mControllerPlatform = (int?)parameters["ControllerPlatform"];
			}
			// The controller type is always recomputed from the current fields, including values
			// kept from an earlier arrival.
			mControllerType = GetControllerType(mConTechId, mIsNextGenController, mControllerPlatform);
		}

		/// <summary>
		/// Triggered when navigated to the current page.
		/// </summary>
		/// <param name="parameters"></param>
		public new void OnNavigatedTo(INavigationParameters parameters)
		{
			// The class lists INavigationAware and INavigatedAware itself, so those interfaces map
			// to these "new" methods, and each of them forwards to the base implementation first.
			base.OnNavigatedTo(parameters);

			// The shared configuration is cleared unless the user is coming back from the
			// control-loop settings or manual-control pages, so edits made there survive the round
			// trip.
			if (App.Instance.CurrentPage != "Control Loop Settings" && App.Instance.CurrentPage != "Manual Control")
			{
				mConfigurationViewModel.ClearControllerConfiguration();
			}
			App.Instance.CurrentPage = Title;

			if(Device.RuntimePlatform == Device.Android)
			{
				DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
			}


			// The presence of NotificationId decides the source: notification parameters are
			// parsed from text, while an ordinary arrival reads the values stored through
			// SetNavigationParameter.
			if (parameters["NotificationId"] != null)
			{
				NotificationParameter(parameters);
			}
			else
			{
				// The direct casts below require an int or bool to be stored under each key, as
				// PrepareNavigationParameters and the calling pages write them.
				NavigationBarTitle = GetNavigationParameter("FacilityDisplayText").ToString();
				NavigationBarExtendedTitle = GetNavigationParameter("ControllerNameSerialNumber").ToString();
				mControllerId = (int)GetNavigationParameter("ControllerId");
				mConTechId = (int)GetNavigationParameter("ControllerTechId");
				mIsNextGenController = (bool)GetNavigationParameter("IsNextGenController");
				mControllerPlatform = (int?)GetNavigationParameter("ControllerPlatform");
				mControllerType = GetControllerType(mConTechId, mIsNextGenController, mControllerPlatform);

				// A selected alarm decides the favorite icon first. A facility id of 0 leaves both
				// mSelectedFacilityId and the icon unchanged.
				if (GetNavigationParameter("SelectedAlarm") != null)
				{
					mSelectedAlarm = (Models.Alarm)GetNavigationParameter("SelectedAlarm");
					FavoriteImage = mSelectedAlarm.IsFavorite ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
				}
				else if (GetNavigationParameter("FacilityId") != null)
				{
					if ((int)GetNavigationParameter("FacilityId") != 0)
					{
						mSelectedFacilityId = (int)GetNavigationParameter("FacilityId");
						FavoriteImage = mFacilitiesViewModel.IsFacilityAFavorite(mSelectedFacilityId) ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
					}
					
				}
			}

			// With controller id 0 nothing is loaded and no request is made.
			if (mControllerId != 0)
			{
				// Resetting the counter makes control loops tappable again after returning from a
				// child page.
				mControlLoopTapCount = 0;

				ControlLoopList = mConfigurationViewModel.GetControlLoopByControllerId(mControllerId);
				ManualControlLoopSetting = mConfigurationViewModel.GetManualControlLoopSettingByControllerId(mControllerId);
				// Has pending changes
				if (ControlLoopList != null && ControlLoopList.Any())
				{
					// When the list is null or empty, HasPendingChanges keeps its previous value.
					if (ControlLoopList.Select((c) => c.RequestStatusId).Any(requeststatusID => requeststatusID != null && requeststatusID.Equals(RequestStatus.Pending.ToString())))
					{
						HasPendingChanges = true;
					}
					else
					{
						HasPendingChanges = false;
					}
				}

				// The manual pending flag is evaluated only when a setting with details exists;
				// otherwise it keeps its previous value.
				if (ManualControlLoopSetting != null && ManualControlLoopSetting.ManualControlDetails != null)
				{
					if (ManualControlLoopSetting.RequestStatusId != null)
					{
						if (ManualControlLoopSetting.RequestStatusId.Equals(RequestStatus.Pending.ToString()))
						{
							HasManualControlPendingChanges = true;
						}
						else
						{
							HasManualControlPendingChanges = false;
						}
					}
					else
					{
						HasManualControlPendingChanges = false;
					}
				}

				// PopulateControlLoopsCommand runs only when neither the loops nor the manual
				// setting are pending and App.IsPushNotificationEnabled is false. Any pending
				// change keeps the cached list loaded above on screen.
				if (!HasPendingChanges)
				{
					if (!HasManualControlPendingChanges)
					{
						if (!App.IsPushNotificationEnabled)
						{
							// Populate ControlLoop with cached data
							PopulateControlLoopsCommand.Execute();
						}
					}
					else
					{
						// A pending manual setting is also reported through HasPendingChanges,
						// even though no loop is pending.
						HasPendingChanges = true;
					}
				}
				else
				{
					if(!HasManualControlPendingChanges && !HasPendingChanges)
					{
						if (!App.IsPushNotificationEnabled)
						{
							PopulateControlLoopsCommand.Execute();
						}
					}
				}

			}
		}

		/// <summary>
		/// Triggered before navigating to the current page.
		/// </summary>
		/// <param name="parameters"></param>
		public new void OnNavigatingTo(INavigationParameters parameters)
		{
			base.OnNavigatingTo(parameters);
		}

		/// <summary>
		/// Executed for destroying View instance.
		/// </summary>
		public override void Destroy()
		{
			base.Destroy();
			// Uses the token from the constructor, so later RefreshControlLoopsEvent publications
			// no longer trigger population for this destroyed instance.
			mEventAggregator.GetEvent<App.RefreshControlLoopsEvent>().Unsubscribe(mRefreshControlLoopsToken);
		}
		#endregion
	}
}
