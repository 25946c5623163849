/*
 * Holds two controller configurations. One comes from the platform through
 * AddControllerConfiguration. The other is a JSON template that PopulateJson reads from embedded
 * resources, chosen by controller type and technology id. The lookup methods filter the platform
 * settings by controller id and match loop types against the template by type id and control
 * method name. Obc shred loops and loop types that occur more than once in the platform list
 * follow extra matching rules. MappingJSON copies platform values into the matching template
 * entries and records them as original values, so both configurations must be loaded before it is
 * called.
 */
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Base.Community;
using Newtonsoft.Json;
using Prism.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using ControllerType = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerType;
using ControlLoopTypes = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlLoopTypes;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Derives from Prism's BindableBase, so assigning either configuration through its property
    /// raises PropertyChanged. AddControllerConfiguration writes the field directly and raises no
    /// notification.
    /// </summary>
    public class ConfigurationViewModel : BindableBase, IConfigurationViewModel
    {
        /// <summary>
        /// Configuration received from the platform; MappingJSON reads its current values and
        /// resets their originals.
        /// </summary>
        private ControllerConfiguration mPlatformControllerConfiguration;
        /// <summary>
        /// Template deserialized in PopulateJson; MappingJSON appends per-instance copies and
        /// manual settings to its ControlLoopSettings, so the list grows with each mapping run
        /// until PopulateJson replaces it.
        /// </summary>
        private ControllerConfiguration mControllerJsonConfiguration;
        /// <summary>
        /// Embedded resource names of the JSON templates; PopulateJson picks one and passes it to
        /// ResourceLoader together with the application assembly.
        /// </summary>
        private const string OBC_CONFIGURATION = "OBC_ControllerConfiguration.json";
        private const string NXC_DAF_CONFIGURATION = "NXC_DAF_ControllerConfiguration.json";
        private const string NXC_BOILER_CONFIGURATION = "NXC_BOILER_ControllerConfiguration.json";
        private const string NXC_WATERSAVER_CONFIGURATION = "NXC_WATERSAVER_ControllerConfiguration.json";
        private const string NXC_MEMBRANE_CONFIGURATION = "NXC_MEMBRANE_ControllerConfiguration.json";
        private const string NXC_AMINE_CONFIGURATION = "NXC_AMINE_ControllerConfiguration.json";
        private const string NXC_CASTER_CONFIGURATION = "NXC_CASTER_ControllerConfiguration.json";
        private const string NXC_SUGAR_CONFIGURATION = "NXC_SUGAR_ControllerConfiguration.json";
        private const string NXC_RDM_CONFIGURATION = "NXC_RDM_ControllerConfiguration.json";
        private const string NXC_APT_CONFIGURATION = "NXC_APT_ControllerConfiguration.json";
        private const string NGC_COOLINGWATER_CONFIGURATION = "NGC_COOLINGWATER_ControllerConfiguration.json";
        private const string CASSADY_BOILER_CONFIGURATION = "Cassady_BOILER_ControllerConfiguration.json";
        private const string NGC_CANNINGANDBOTTLING_CONFIGURATION = "NGC_CANNINGANDBOTTLING_ControllerConfiguration.json";
        private const string NGC_WESTEWATER_CONFIGURATION = "NGC_WasteWater_ControllerConfiguration.json";
        private const string HERO_CONFIGURATION = "HeroControllerConfiguration.json";

        public ControllerConfiguration PlatformControllerConfiguration
        {
            get { return mPlatformControllerConfiguration; }
            // Prism's SetProperty stores the value and raises PropertyChanged only when it differs
            // from the stored one by the default equality comparer.
            set { SetProperty(ref mPlatformControllerConfiguration, value); }
        }

        public ControllerConfiguration ControllerJsonConfiguration
        {
            get { return mControllerJsonConfiguration; }
            set { SetProperty(ref mControllerJsonConfiguration, value); }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationViewModel()
        {
        }
        /// <summary>
        /// Gets the control loop settings by controller identifier.
        /// </summary>
        /// <param name="controllerId">The controller identifier.</param>
        /// <returns></returns>
        public ObservableCollection<ControlLoopSetting> GetControlLoopSettingsByControllerId(int controllerId)
        {
            // The null-conditional comparison is false when no platform configuration is loaded,
            // so a null configuration, a different controller id or an empty settings list all
            // fall through to an empty collection. Example: with id 5 loaded, a request for id 7
            // returns an empty collection.
            if (PlatformControllerConfiguration?.ControllerId == controllerId && PlatformControllerConfiguration.ControlLoopSettings != null && PlatformControllerConfiguration.ControlLoopSettings.Any())
            {
                // The returned collection is new, so adding to or removing from it does not change
                // the platform settings list.
                return new ObservableCollection<ControlLoopSetting>(PlatformControllerConfiguration.ControlLoopSettings);
            }

            return new ObservableCollection<ControlLoopSetting>();
        }

        /// <summary>
        /// Clears the controller configuration.
        /// </summary>
        public void ClearControllerConfiguration()
        {
            // Only the platform side is cleared; ControllerJsonConfiguration keeps the template
            // last loaded by PopulateJson.
            PlatformControllerConfiguration = null;
        }

        /// <summary>
        /// Gets the controller configuration.
        /// </summary>
        /// <returns>platform Controller Configuration</returns>
        public ControllerConfiguration GetControllerConfiguration()
        {
            return PlatformControllerConfiguration;
        }

        /// <summary>
        /// Gets the control loop setting by control loop identifier controller id.
        /// </summary>
        /// <param name="controllerId">The controller identifier.</param>
        /// <param name="controlLoopType">controlLoopType</param>
        /// <param name="controllerType">controllerType</param>
        /// <returns>Control Loop Setting</returns>
        public ControlLoopSetting GetControlLoopSettingByControlLoopIdControllerId(int controllerId, ControlLoopType controlLoopType, ControllerType controllerType)
        {
            // Only template entries that have a loop type are used as candidates, because every
            // filter below dereferences ControlLoopType.
            if (ControllerJsonConfiguration.ControlLoopSettings != null && ControllerJsonConfiguration.ControlLoopSettings.Any())
            {
                var jsonSettings = new ObservableCollection<ControlLoopSetting>(ControllerJsonConfiguration.ControlLoopSettings.Where(c => c.ControlLoopType != null));
                // PBI 389088&398102: New AMS Boiler Configurator - Controller Core logic. 
                ObservableCollection<ControlLoopSetting> SmartBoilerControlLoopSetting = null;
                // Obc shred loops are told apart by product, so candidates must also share the
                // requested product id. If the request has no ProductDetail, no candidate list is
                // built and the method returns null.
                if (controlLoopType.ControlLoopTypeId == ControlLoopTypes.SHRED.ToString() && controllerType == ControllerType.Obc)
                {
                    if (controlLoopType.ProductDetail != null)
                    {
                        SmartBoilerControlLoopSetting = new ObservableCollection<ControlLoopSetting>((from c in jsonSettings
                                                                                                      where c.ControlLoopType.ControlLoopTypeId == controlLoopType.ControlLoopTypeId
                                                                                                       && c.ControlLoopType.ControlMethodName == controlLoopType.ControlMethodName
                                                                                                       && c.ControlLoopType.ProductDetail.ProductId == controlLoopType.ProductDetail.ProductId
                                                                                                      select c).ToList());
                    }
                }
                else if (PlatformControllerConfiguration.ControlLoopSettings.Where(c => (c.ControlLoopType != null) && (c.ControlLoopType.ControlLoopTypeId == controlLoopType.ControlLoopTypeId) && (c.ControlLoopType.ControlMethodName == controlLoopType.ControlMethodName)).Count() > 1)
                {
                    // When the platform holds more than one loop with the same type id and method
                    // name, the analog input tag and product id are matched too. Each instance
                    // then finds the copy that MappingJSON appended for it. Example: two loops
                    // with tags A and B each match only the entry carrying their own tag.
                    SmartBoilerControlLoopSetting = new ObservableCollection<ControlLoopSetting>((from c in jsonSettings
                                                                                                  where c.ControlLoopType.ControlLoopTypeId == controlLoopType.ControlLoopTypeId
                                                                                                   && c.ControlLoopType.ControlMethodName == controlLoopType.ControlMethodName
                                                                                                   && c.ControlLoopType.ProductDetail.AnalogInputTagName1 == controlLoopType.ProductDetail.AnalogInputTagName1
                                                                                                   && c.ControlLoopType.ProductDetail.ProductId == controlLoopType.ProductDetail.ProductId
                                                                                                  select c).ToList());
                }
                else
                {
                    // With at most one platform instance of this type and method, type id and
                    // method name are enough to pick the template entry.
                    SmartBoilerControlLoopSetting = new ObservableCollection<ControlLoopSetting>((from c in jsonSettings
                                                                                                  where c.ControlLoopType.ControlLoopTypeId == controlLoopType.ControlLoopTypeId
                                                                                                    && c.ControlLoopType.ControlMethodName == controlLoopType.ControlMethodName
                                                                                                  select c).ToList());
                    // Resets the sequence on the caller's object so the index below takes the
                    // first match.
                    controlLoopType.ControlLoopSequence = 0;
                }
                // PBI 389088&398102: New AMS Boiler Configurator - Controller Core logic. 
                if (SmartBoilerControlLoopSetting != null && SmartBoilerControlLoopSetting.Any())
                {
                    // In the shred and repeated-loop branches ControlLoopSequence chooses among
                    // the matches. Example: sequence 1 with matches [x, y] returns y.
                    return SmartBoilerControlLoopSetting[controlLoopType.ControlLoopSequence];
                }
            }

            // Reached when the template has no settings or no candidate matched.
            return null;
        }

        /// <summary>
        /// Gets the manual control loop setting by controller identifier.
        /// </summary>
        /// <param name="controllerId">The controller identifier.</param>
        /// <returns>Manual Control Loop Setting</returns>
        public ControlLoopSetting GetManualControlLoopSettingByControllerId(int controllerId)
        {
            // Goes through the platform lookup, so an unloaded configuration or a different
            // controller id yields no manual setting.
            var controlLoopSettings = GetControlLoopSettingsByControllerId(controllerId);
            if (controlLoopSettings != null && controlLoopSettings.Any())
            {
                // A setting counts as manual when it has no loop type or its type id is null. The
                // first such setting in platform order is returned.
                var controlLoopSetting = controlLoopSettings?.Where(c => c.ControlLoopType == null || (c.ControlLoopType != null && c.ControlLoopType.ControlLoopTypeId == null))?.ToList();
                if (controlLoopSetting != null && controlLoopSetting.Any())
                {
                    return controlLoopSetting[0];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Gets the control loop by controller identifier.
        /// </summary>
        /// <param name="controllerId">The controller identifier.</param>
        /// <returns>Control Loop Types</returns>
        public ObservableCollection<ControlLoopType> GetControlLoopByControllerId(int controllerId)
        {
            // Starts from the platform loops for this controller and keeps only the types that the
            // template also defines; the result is empty when either configuration is missing.
            var controlLoopSettings = GetControlLoopSettingsByControllerId(controllerId);
            var controlLoopTypes = new ObservableCollection<ControlLoopType>();

            if (controlLoopSettings != null && controlLoopSettings.Any())
            {
                // Collects the loop types of the platform settings and skips settings without one,
                // such as manual settings.
                var controlLoopSetting = controlLoopSettings?.Where(c => c.ControlLoopType != null)?.Select(c => c.ControlLoopType)?.ToList();

                if (ControllerJsonConfiguration != null && ControllerJsonConfiguration.ControlLoopSettings != null)
                {
                    // Template loop types, used only to test whether a platform type is known to
                    // the template.
                    var jsonTypes = ControllerJsonConfiguration.ControlLoopSettings?.Where(c => c.ControlLoopType != null)?.Select(c => c.ControlLoopType)?.ToList();

                    foreach (var item in controlLoopSetting)
                    {
                        if (item != null && ControllerJsonConfiguration != null && ControllerJsonConfiguration.ControlLoopSettings != null)
                        {
                            // A platform type is kept when any template type shares its type id
                            // and method name. Product detail is not compared, so repeated
                            // instances of one loop all pass and appear in platform order.
                            if (jsonTypes.Where(c => c.ControlLoopTypeId == item.ControlLoopTypeId && c.ControlMethodName == item.ControlMethodName).ToList().Count > 0)
                            {
                                controlLoopTypes.Add(item);
                            }
                        }
                    }
                }
            }

            return controlLoopTypes;
        }

        /// <summary>
        /// Adds the controller configuration.
        /// </summary>
        /// <param name="controllerConfiguration">The controller configuration.</param>
        /// <returns>platform Controller Configuration</returns>
        public ControllerConfiguration AddControllerConfiguration(ControllerConfiguration controllerConfiguration)
        {
            // A null argument keeps the current configuration and returns it unchanged.
            if (controllerConfiguration != null)
            {
                // Assigns the field rather than the property, so bindings on
                // PlatformControllerConfiguration are not notified.
                mPlatformControllerConfiguration = controllerConfiguration;
            }

            return mPlatformControllerConfiguration;
        }

        /// <summary>
        /// Populates the JSON.
        /// </summary>
        /// <param name="controllerType">Type of the controller.</param>
        /// <param name="conTechId">The con tech identifier.</param>
        public void PopulateJson(ControllerType controllerType, int conTechId)
        {
            // Stays null when the controller type, or its technology id, has no template mapping
            // below.
            string fileName = null;

            // Obc and Hero use one template whatever conTechId is; Nxc, Ngc and CassadyBoiler
            // choose by conTechId.
            if (controllerType == ControllerType.Obc)
            {
                fileName = OBC_CONFIGURATION;
            }
            else if (controllerType == ControllerType.Nxc)
            {
                // Technology ids that are not listed leave fileName null.
                switch (conTechId)
                {
                    //In NXC Configurator, the Json nodes don't match with AMS-W catridge ID. Hence the hard-coded values
                    //Membrane
                    case 7:
                        fileName = NXC_MEMBRANE_CONFIGURATION;
                        break;

                    //APT
                    case 25:
                        fileName = NXC_APT_CONFIGURATION;
                        break;

                    //Advanced DAF
                    case 11:
                        fileName = NXC_DAF_CONFIGURATION;
                        break;
                    //Boiler
                    case 6:
                        fileName = NXC_BOILER_CONFIGURATION;
                        break;

                    //Sugar Washing
                    case 12:
                        fileName = NXC_SUGAR_CONFIGURATION;
                        break;
                    //RDM
                    case 20:
                        fileName = NXC_RDM_CONFIGURATION;
                        break;
                    //Water Saver
                    case 21:
                        fileName = NXC_WATERSAVER_CONFIGURATION;
                        break;

                    //Amine
                    case 45:
                        fileName = NXC_AMINE_CONFIGURATION;
                        break;
                    //Caster
                    case 44:
                        fileName = NXC_CASTER_CONFIGURATION;
                        break;
                }
            }
            else if (controllerType == ControllerType.Ngc)
            {
                switch (conTechId)
                {
                    //Cooling Water Program Control
                    case 1:
                        // Ids 1 and 2 load the same cooling water template.
                        fileName = NGC_COOLINGWATER_CONFIGURATION;
                        break;
                    //Cooling Water System Control
                    case 2:
                        fileName = NGC_COOLINGWATER_CONFIGURATION;
                        break;
                    //Canning and Bottling
                    case 26:
                        fileName = NGC_CANNINGANDBOTTLING_CONFIGURATION;
                        break;
                    //Waste Water
                    case 36:
                        fileName = NGC_WESTEWATER_CONFIGURATION;
                        break;
                }
            }
            else if (controllerType == ControllerType.CassadyBoiler)
            {
                //Boiler
                if (conTechId == 6)
                {
                    // Only technology id 6 has a template for this controller type.
                    fileName = CASSADY_BOILER_CONFIGURATION;
                }
            }
            else if (controllerType == ControllerType.Hero)
            {
                fileName = HERO_CONFIGURATION;
            }

            // A null or empty resource string throws InvalidOperationException and leaves the
            // previous template in place.
            if (!string.IsNullOrEmpty(ResourceLoader.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Bratero.EnvisionApps.ControllerApp")), fileName)))
            {
                // Replaces the template through the property, so entries that MappingJSON appended
                // to the previous template are dropped.
                ControllerJsonConfiguration = JsonConvert.DeserializeObject<ControllerConfiguration>(ResourceLoader.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Bratero.EnvisionApps.ControllerApp")), fileName));
            }
            else
            {
                throw new System.InvalidOperationException("JSON invalid");
            }
        }
        /// <summary>
        /// Mappings the json.
        /// </summary>
        /// <param name="showHideConfiguratorParameter">if set to <c>true</c> [show hide configurator parameter].</param>
        /// <param name="controllerType">Controller Type</param>
        public void MappingJSON(bool showHideConfiguratorParameter, ControllerType controllerType)
        {
            // Does nothing unless both configurations are loaded and the platform has at least one
            // setting, so PopulateJson and AddControllerConfiguration must run first.
            if (ControllerJsonConfiguration != null && PlatformControllerConfiguration != null && PlatformControllerConfiguration.ControlLoopSettings != null && PlatformControllerConfiguration.ControlLoopSettings.Count > 0)
            {
                foreach (ControlLoopSetting settings in PlatformControllerConfiguration.ControlLoopSettings)
                {
                    // Settings without a loop type are handled by the manual-settings pass at the
                    // end.
                    if (settings.ControlLoopType != null)
                    {
                        List<ControlLoopSetting> controlLoopSettings = null;
                        // Uses the same three-way choice as
                        // GetControlLoopSettingByControlLoopIdControllerId: product id for Obc
                        // shred loops, tag and product for repeated loops, and type and method
                        // otherwise.
                        if (settings.ControlLoopType.ControlLoopTypeId == ControlLoopTypes.SHRED.ToString() && controllerType == ControllerType.Obc)
                        {
                            // A platform shred setting without ProductDetail matches nothing here
                            // and is left unmapped.
                            controlLoopSettings = (from control in ControllerJsonConfiguration.ControlLoopSettings
                                                   where control.ControlLoopType != null && control.ControlLoopType.ControlLoopTypeId == settings.ControlLoopType.ControlLoopTypeId
                                                   && control.ControlLoopType.ControlMethodName == settings.ControlLoopType.ControlMethodName
                                                   && settings.ControlLoopType.ProductDetail != null
                                                   && control.ControlLoopType.ProductDetail.ProductId == settings.ControlLoopType.ProductDetail.ProductId
                                                   select control).ToList();
                        }
                        else if (PlatformControllerConfiguration.ControlLoopSettings.Where(c => (c.ControlLoopType != null) && (c.ControlLoopType.ControlLoopTypeId == settings.ControlLoopType.ControlLoopTypeId) && (c.ControlLoopType.ControlMethodName == settings.ControlLoopType.ControlMethodName)).Count() > 1)
                        {
                            // For a repeated loop type, first finds a template entry whose product
                            // has no ProductName. A copy of the platform setting is then appended
                            // to the template with that entry's parameter definitions and null
                            // values. Example: three platform loops of one type and method append
                            // three copies, one per instance.
                            controlLoopSettings = (from control in ControllerJsonConfiguration.ControlLoopSettings
                                                   where control.ControlLoopType != null && control.ControlLoopType.ControlLoopTypeId == settings.ControlLoopType.ControlLoopTypeId
                                                   && control.ControlLoopType.ControlMethodName == settings.ControlLoopType.ControlMethodName
                                                   && control.ControlLoopType.ProductDetail.ProductName == null
                                                   select control).ToList();
                            if (controlLoopSettings != null && controlLoopSettings.Any() && controlLoopSettings[0].ControlLoopType != null)
                            {
                                // The copy gets one parameter per template parameter, keeping its
                                // name, visibility, caption, unit and blank-value validation flag.
                                ControlLoopSetting controlLoopsetting = new ControlLoopSetting(settings);
                                foreach (var itemParam in controlLoopSettings[0].Parameters)
                                {
                                    controlLoopsetting.Parameters.Add(new ControlParameter(itemParam.ParameterName, itemParam.IsVisible, itemParam.Caption, itemParam.Unit, null, null, null, true, itemParam.DoBlankValueValidation, true));
                                }
                                ControllerJsonConfiguration.ControlLoopSettings.Add(controlLoopsetting);
                            }
                            // Runs again after the append, so the new copy is found by its tag
                            // name and product id.
                            controlLoopSettings = (from control in ControllerJsonConfiguration.ControlLoopSettings
                                                   where control.ControlLoopType != null && control.ControlLoopType.ControlLoopTypeId == settings.ControlLoopType.ControlLoopTypeId
                                                   && control.ControlLoopType.ControlMethodName == settings.ControlLoopType.ControlMethodName
                                                   && control.ControlLoopType.ProductDetail.AnalogInputTagName1 == settings.ControlLoopType.ProductDetail.AnalogInputTagName1
                                                   && control.ControlLoopType.ProductDetail.ProductId == settings.ControlLoopType.ProductDetail.ProductId
                                                   select control).ToList();
                        }
                        else
                        {
                            // A single instance matches on type id and method name alone.
                            controlLoopSettings = (from control in ControllerJsonConfiguration.ControlLoopSettings
                                                   where control.ControlLoopType != null && control.ControlLoopType.ControlLoopTypeId == settings.ControlLoopType.ControlLoopTypeId
                                                   && control.ControlLoopType.ControlMethodName == settings.ControlLoopType.ControlMethodName
                                                   select control).ToList();
                        }
                        if (controlLoopSettings != null && controlLoopSettings.Any())
                        {
                            // When several template entries match, the last one is updated. For
                            // repeated loops this is the copy appended most recently for this
                            // instance.
                            var controlLoopSetting = controlLoopSettings.LastOrDefault();
                            // Sets the flag on both sides so the template entry and the platform
                            // setting show the same parameter visibility.
                            controlLoopSetting.ShowHideConfiguratorParameter = showHideConfiguratorParameter;
                            settings.ShowHideConfiguratorParameter = showHideConfiguratorParameter;
                            // Only platform parameters with a same-named template parameter are
                            // mapped. The first such template parameter receives the platform
                            // value as both its current and original value.
                            foreach (ControlParameter param in settings.Parameters)
                            {
                                // Rebuilt for every parameter and holds at most one template
                                // parameter.
                                var parameters = new ObservableCollection<ControlParameter>();

                                if (controlLoopSetting.Parameters.Where(c => c.ParameterName == param.ParameterName).Count() > 0)
                                {
                                    parameters.Add(controlLoopSetting.Parameters.Where(c => c.ParameterName == param.ParameterName).ToList()[0]);
                                    if (parameters != null && parameters.Any())
                                    {
                                        parameters[0].OriginalValue = param.ParameterValue;
                                        parameters[0].ParameterValue = param.ParameterValue;
                                        // Setting the platform parameter's original value to its
                                        // current value marks it as unchanged.
                                        param.OriginalValue = param.ParameterValue;
                                        parameters[0].Unit = param.Unit;
                                        parameters[0].Caption = param.Caption;
                                        parameters[0].IsEnabled = param.IsEnabled;
                                        // Units of measure are overwritten only when the platform
                                        // supplies them; otherwise the template values stay.
                                        if (param.UOMSymbol != null)
                                        {
                                            parameters[0].UOMSymbol = param.UOMSymbol;
                                        }

                                        if (param.UOMName != null)
                                        {
                                            parameters[0].UOMName = param.UOMName;
                                        }

                                        // Empty or null limits from the platform keep the
                                        // template's minimum and maximum.
                                        if (!string.IsNullOrEmpty(param.MinValue))
                                        {
                                            parameters[0].MinValue = param.MinValue;
                                        }

                                        if (!string.IsNullOrEmpty(param.MaxValue))
                                        {
                                            parameters[0].MaxValue = param.MaxValue;
                                        }
                                    }
                                }
                            }
                            if (settings.SlaveDetails != null)
                            {
                                // Builds the slave details from the platform ones and records the
                                // selected output devices as their original value.
                                controlLoopSetting.SlaveDetails = new Slave(settings.SlaveDetails);
                                controlLoopSetting.SlaveDetails.OriginalValue = settings.SlaveDetails.SelectedProductOutputDevices;
                            }
                            if (settings.TimerSchedules != null)
                            {
                                // The platform schedules are assigned to the template entry, and
                                // the loop below sets the baseline on each of them.
                                controlLoopSetting.TimerSchedules = settings.TimerSchedules;
                                foreach (TimerSchedule schedule in controlLoopSetting.TimerSchedules)
                                {
                                    // Each current schedule value becomes its original value, the
                                    // baseline that later edits are compared against.
                                    schedule.FeedIntervalOriginalValue = schedule.FeedInterval;
                                    schedule.FeedFrequencyOriginalValue = schedule.FeedFrequency;
                                    schedule.EveryNthOriginalValue = schedule.EveryNth;
                                    schedule.EveryOriginalValue = schedule.Every;
                                    schedule.StartHourOriginalValue = schedule.StartHour;
                                    schedule.StartMinuteOriginalValue = schedule.StartMinute;
                                    schedule.EndHourOriginalValue = schedule.EndHour;
                                    schedule.EndMinuteOriginalValue = schedule.EndMinute;
                                    schedule.DurationSecondsOriginalValue = schedule.DurationSeconds;
                                    if (schedule.ListSchedule != null)
                                    {
                                        // A new list that receives each item of ListSchedule after
                                        // the item's start and end originals are set.
                                        schedule.ScheduleOriginalValue = new List<Schedule>();
                                        foreach (var item in schedule.ListSchedule)
                                        {
                                            item.StartingHrOriginalValue = item.StartingHour;
                                            item.StartingMinuteOriginalValue = item.StartingMinute;
                                            item.EndingHrOriginalValue = item.EndingHour;
                                            item.EndingMinuteOriginalValue = item.EndingMinute;
                                            schedule.ScheduleOriginalValue.Add(item);
                                        }
                                    }
                                    if (schedule.DayValues != null)
                                    {
                                        // The day values are kept as original only when present;
                                        // otherwise the original stays as it was.
                                        schedule.DayValuesOriginalValues = schedule.DayValues;
                                    }
                                    if (schedule.StartWeekDaysMonthly != null)
                                    {
                                        // Monthly start settings keep their every-nth, week day
                                        // and week days values as originals.
                                        schedule.StartWeekDaysMonthly.EveryNthOriginalValue = schedule.StartWeekDaysMonthly.EveryNth;
                                        schedule.StartWeekDaysMonthly.WeekDayOriginalValue = schedule.StartWeekDaysMonthly.WeekDay;
                                        schedule.StartWeekDaysMonthly.WeekDaysOriginalValue = schedule.StartWeekDaysMonthly.WeekDays;
                                    }
                                }
                            }
                        }
                    }
                }

                // Second pass over manual settings, those with no loop type or a null type id. The
                // filter is turned into a list with ToList before the loop runs.
                foreach (ControlLoopSetting settings in PlatformControllerConfiguration.ControlLoopSettings.Where(c => c.ControlLoopType == null || (c.ControlLoopType != null && c.ControlLoopType.ControlLoopTypeId == null)).ToList())
                {
                    // Manual settings with no manual control details get no baseline and are not
                    // appended to the template.
                    if (settings.ManualControlDetails != null && settings.ManualControlDetails.Any())
                    {
                        foreach (ManualControl manControl in settings.ManualControlDetails)
                        {
                            // Set inside the inner loop, so it is assigned once per manual
                            // control, always with the same value.
                            settings.ShowHideConfiguratorParameter = showHideConfiguratorParameter;
                            // Records each manual control's override type, value, time, setpoint
                            // and ratio as originals, so it starts out unchanged.
                            manControl.OriginalManualOverrideTypeId = manControl.ManualOverrideTypeId;
                            manControl.OriginalManualValueId = manControl.ManualValueId;
                            manControl.OriginalHour = manControl.Hour;
                            manControl.OriginalMinute = manControl.Minutes;
                            manControl.OriginalSeconds = manControl.Seconds;
                            manControl.OriginalSetpoint = manControl.Setpoint;
                            manControl.OriginalRatio = manControl.Ratio;
                        }
                        // The setting is appended once to the template list, after all of its
                        // manual controls have their baselines set.
                        ControllerJsonConfiguration.ControlLoopSettings.Add(settings);
                    }
                }
            }
        }
    }
}
