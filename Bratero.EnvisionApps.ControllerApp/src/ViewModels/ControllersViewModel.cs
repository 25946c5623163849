/*
 * Holds the app's in-memory controller data for Xamarin.Forms binding: a flat list of controllers,
 * per-facility groups of controllers by technology, and alarm parameters per controller. Incoming
 * ControllerLite and ControllerParameterInfo records are turned into display models here. Some
 * display values come from App.Current.Resources, so those resource keys must exist before
 * AddControllers runs. The two dictionaries are replaced per key through AddOrUpdate, and the Get
 * methods hand back new sorted collections built from what is stored. Reset methods clear the
 * controller list and the technology dictionary, but parameter entries are never cleared here.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class ControllersViewModel : BindableBase, IControllersViewModel
    {
        /// <summary>
        /// Matched case-insensitively at the start of a technology name, and the rest is trimmed,
        /// so this prefix followed by " Boiler" becomes "Boiler".
        /// </summary>
        const string CONTROLLER_TECH_PREFIX_TO_REMOVE = "3D Trasar for";

        static object mLocker = new object();

        #region Properties

        #region mControllers
        ObservableCollection<Models.Controller> mControllers;
        /// <summary>
        /// The getter creates an empty collection on first read, so reads never see null. Setting
        /// it goes through SetProperty, which raises PropertyChanged. Views bound to an earlier
        /// instance keep that old instance when AddControllers swaps it.
        /// </summary>
        ObservableCollection<Models.Controller> Controllers
        {
            get => mControllers ?? (mControllers = new ObservableCollection<Models.Controller>());
            set => SetProperty(ref mControllers, value);
        }
        #endregion

        #region mControllerTechnologiesByFacility
        ConcurrentDictionary<int, ObservableCollection<ControllerTechnology>> mControllerTechnologiesByFacility;
        /// <summary>
        /// Keyed by facility id. Each value holds one ControllerTechnology per technology group
        /// found among that facility's controllers.
        /// </summary>
        ConcurrentDictionary<int, ObservableCollection<ControllerTechnology>> ControllerTechnologiesByFacility
        {
            get => mControllerTechnologiesByFacility ?? (mControllerTechnologiesByFacility = new ConcurrentDictionary<int, ObservableCollection<ControllerTechnology>>());
            set => SetProperty(ref mControllerTechnologiesByFacility, value);
        }
        #endregion

        #region mControllerParameterByController
        ConcurrentDictionary<int, ObservableCollection<ControllerParameter>> mControllerParameterByController;
        /// <summary>
        /// Keyed by controller id. Each value is already sorted by parameter name when it is
        /// stored.
        /// </summary>
        ConcurrentDictionary<int, ObservableCollection<ControllerParameter>> ControllerParameterByController
        {
            get => mControllerParameterByController ?? (mControllerParameterByController = new ConcurrentDictionary<int, ObservableCollection<ControllerParameter>>());
            set => SetProperty(ref mControllerParameterByController, value);
        }
        #endregion
        #endregion

        public ControllersViewModel()
        {
        }

        /// <summary>
        /// Get the list of all controllers
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<Models.Controller> GetControllers()
        {
            // The getter never yields null, so this returns the stored collection itself, and
            // callers that modify it change the view model's list.
            if (Controllers == null)
            {
                return new ObservableCollection<Models.Controller>();
            }

            return Controllers;
        }

        /// <summary>
        /// Get controller by id
        /// </summary>
        /// <returns></returns>
        public Models.Controller GetControllerById(int controllerID)
        {
            if (Controllers != null && Controllers.Count > 0)
            {
                // The first match wins. Duplicate ids are never rejected, so later duplicates are
                // unreachable here, and no match gives null.
                return Controllers.FirstOrDefault(c => c.ControllerID == controllerID);
            }

            return null;
        }

        /// <summary>
        /// Add new controller to List
        /// </summary>
        /// <param name="newController">New controller.</param>
        public void AddController(Models.Controller newController)
        {
            if (Controllers == null)
            {
                Controllers = new ObservableCollection<Models.Controller>();
            }

            // No duplicate check is made, so the same controller id can be added twice.
            Controllers.Add(newController);
        }

        /// <summary>
        /// Add new controllers to List
        /// </summary>
        /// <param name="controllerLite">Controller Lite collection.</param>
        public void AddControllers(IList<ControllerLite> controllerLite)
        {
            // Null or empty input leaves the current list untouched rather than clearing it.
            if (controllerLite != null && controllerLite.Any())
            {
                // Builds a new collection instance instead of adding to the old one, so earlier
                // items, including ones from AddController, are dropped. SerialNo "1234" is shown
                // as "# 1234". Favorites get the gray favorite image and others the white one. An
                // AlarmCount above zero colors the count red, otherwise white. A null ConTech
                // gives IsNextGenSupported false.
                Controllers = new ObservableCollection<Models.Controller>(
                                controllerLite.Select(
                                    controllerCollection => new 
                                    Models.Controller
                                    {
                                        ControllerID = controllerCollection.ControllerId,
                                        ControllerName = controllerCollection.ControllerName,
                                        ConTech = controllerCollection.ConTech,
                                        SerialNumber = "# " + controllerCollection.SerialNo,
                                        ControllerTimeZoneName = controllerCollection.ControllerTimeZoneName,
                                        IsAFavorite = controllerCollection.IsFavorite,
                                        IsNextGenSupported = controllerCollection.ConTech?.IsNextGenSupported ?? false,
                                        IsSACController = controllerCollection.IsSACController,
                                        IsNextGenController = controllerCollection.IsNextGenController,
                                        ActiveAlarmsCount = controllerCollection.AlarmCount,
                                        FavoriteImageSource = controllerCollection.IsFavorite ? (string)App.Current.Resources["imgFavoriteGray"] : (string)App.Current.Resources["imgFavoriteWhite"],
                                        ActiveAlarmCountColor = controllerCollection.AlarmCount > 0 ? (Color)App.Current.Resources["Red"] : (Color)App.Current.Resources["White"],
                                        ControllerPlatform =  controllerCollection.ControllerPlatform
                                    }
                                ).ToList()
                            );
            }
        }

        /// <summary>
        /// Resets the controllers.
        /// </summary>
        public void ResetControllers()
        {
            if (Controllers?.Any() == true)
            {
                // Clears the existing instance, so bound views are notified of the removal, unlike
                // AddControllers, which swaps the instance.
                Controllers.Clear();
            }
        }

        /// <summary>
        /// Resets and add New Controllers.
        /// </summary>
        /// <param name="newControllers">New controllers.</param>
        public void ResetAndAddNewControllers(IList<ControllerLite> newControllers)
        {
            // Clearing first matters: AddControllers ignores null or empty input, so without this
            // step stale controllers would remain.
            ResetControllers();
            AddControllers(newControllers);
        }

        /// <summary>
        /// Add the Controller Technologies by the facility id 
        /// </summary>
        /// <param name="facilityId">Facility identifier.</param>
        /// <param name="newControllers">New controller.</param>
        public void AddControllerTechnologiesByFacilityId(int facilityId, IList<ControllerLite> newControllers)
        {
            var controllers = new ObservableCollection<ControllerTechnology>();
            if (newControllers != null && newControllers.Count > 0)
            {
                // Groups by ControllerLite.ConTechId, but the counts, alarm sums and controller
                // lists below filter on ConTech.ConTechId. A controller whose ConTech is null
                // is left out by those filters.
                var conTechGroups = newControllers.GroupBy(t => t.ConTechId).ToList();

                foreach (var conTechGroup in conTechGroups)
                {
                    if (conTechGroup != null)
                    {
                        var firstController = conTechGroup.FirstOrDefault();
                        // A group is skipped entirely when its first controller has no ConTech,
                        // even if other members do.
                        if (firstController != null && firstController.ConTech != null)
                        {
                            var controllerTechName = firstController.ConTech.ConTechName;

                            // Remove any prefix such as "3D Trasar for " so that we only show the Controller Technology name itself
                            if (controllerTechName.StartsWith(CONTROLLER_TECH_PREFIX_TO_REMOVE, System.StringComparison.OrdinalIgnoreCase))
                            {
                                // The prefix is cut by its length from index 0 and the remainder
                                // trimmed of surrounding spaces.
                                controllerTechName = controllerTechName.Remove(0, CONTROLLER_TECH_PREFIX_TO_REMOVE.Length).Trim();
                            }

                            // Count, alarm sum and controller list are recomputed over all of
                            // newControllers for each group, so the work grows with controllers
                            // times groups. Example: ConTech ids 5, 5, 7 with alarm counts 2, 0, 3
                            // give technology 5 a count of 2 and 2 alarms, and technology 7 a
                            // count of 1 and 3 alarms.
                            controllers.Add(
                            new ControllerTechnology(firstController.ConTechId,
                                controllerTechName,
                                newControllers.Count(a => a.ConTech?.ConTechId == firstController.ConTechId),
                                newControllers.Where(a => a.ConTech?.ConTechId == firstController.ConTechId).Sum(a => a.AlarmCount),
                                newControllers.Where(a => a.ConTech?.ConTechId == firstController.ConTechId)?.ToList()));
                        }
                    }
                }

                // The update delegate ignores the old value, so an earlier entry for the facility
                // is replaced, not merged.
                ControllerTechnologiesByFacility.AddOrUpdate(facilityId, controllers,
                    (key, value) =>
                    {
                        return controllers;
                    });
            }
            else
            {
                // Null or empty input still stores an empty collection for the facility, so a
                // later lookup returns empty rather than earlier data.
                ControllerTechnologiesByFacility.AddOrUpdate(facilityId, new ObservableCollection<ControllerTechnology>(),
                    (key, value) =>
                    {
                        return new ObservableCollection<ControllerTechnology>();
                    });
            }
        }


        /// <summary>
        /// Gets the controller technologies by facility id.
        /// </summary>
        /// <returns>The controller technologies by facility identifier.</returns>
        /// <param name="facilityId">Facility identifier.</param>
        public ObservableCollection<ControllerTechnology> GetControllerTechnologiesByFacilityId(int facilityId)
        {
            // A facility that was never added yields this fresh empty collection.
            var collection = new ObservableCollection<ControllerTechnology>();

            if (ControllerTechnologiesByFacility.ContainsKey(facilityId))
            {
                collection = ControllerTechnologiesByFacility[facilityId];
                if (collection != null && collection.Count > 0)
                {
                    // Returns a sorted copy, so adding or removing items on the result leaves the
                    // stored collection alone. The ControllerTechnology items themselves are the
                    // same objects.
                    collection = new ObservableCollection<ControllerTechnology>(collection.OrderBy(tn => tn.TechnologyName));
                }
            }

            return collection;
        }

        /// <summary>
        /// Update the Favorite flag for the controller depending on user action
        /// </summary>   
        /// <param name="facilityId">Facility id</param>
        /// <param name="controllerTechId">Controller technology id</param>
        /// <param name="controllerID">Controller Id</param>
        /// <param name="isFavorite">Whether to set controller favorite or not</param>
        public void UpdateControllerTechnologiesByFacilityId(int facilityId, ControllerTechnologyType controllerTechId, int controllerID, bool isFavorite)
        {
            // Does nothing when the facility has no stored technologies.
            if (ControllerTechnologiesByFacility != null && ControllerTechnologiesByFacility.ContainsKey(facilityId))
            {
                //gets the controller by controller ID and sets the IsFavorite flag to the respective value
                var controllerLiteCollection = ControllerTechnologiesByFacility[facilityId].Where(x => x.TechnologyId == controllerTechId).FirstOrDefault()?.ControllerList;
                // Returns when no technology with this id exists for the facility or its
                // controller list is null.
                if (controllerLiteCollection == null)
                {
                    return;
                }
                // Select is lazy, and the assignment inside only runs when the sequence is
                // enumerated.
                var result = controllerLiteCollection.Select(
                item =>
                {
                    if (item != null && item.ControllerId == controllerID)
                    {
                        item.IsFavorite = isFavorite;
                    }

                    return item;
                });
                if (result == null)
                {
                    return;
                }

                // Enumerating with ToList is what actually sets IsFavorite on matching items;
                // without it nothing changes. The flag is set on the ControllerLite objects shared
                // with the stored grouping. IsAFavorite in the Controllers list is not touched.
                var response = result.ToList();
            }
        }

        /// <summary>
        /// Add the controller parameter by controller id 
        /// </summary>
        /// <param name="controllerId">Controller identifier.</param>
        /// <param name="newControllerParameters">New controller parameters.</param>
        public void AddControllerParameterByControllerId(int controllerId, IList<Bratero.EnvisionPlatform.Library.Model.Alarms.ControllerParameterInfo> newControllerParameters)
        {

            var parameters = new ObservableCollection<ControllerParameter>();
            if (newControllerParameters != null && newControllerParameters.Count > 0)
            {
                foreach (var controllerParameter in newControllerParameters)
                {
                    // The specific name wins when it is non-empty; otherwise the generic name is
                    // used as is, even if it is null or empty.
                    var paramName = controllerParameter.GenericParameterName;
                    

                    if (!string.IsNullOrEmpty(controllerParameter.SpecificParameterName))
                    {
                        paramName = controllerParameter.SpecificParameterName;
                    }           

                    parameters.Add(
                        new ControllerParameter(controllerParameter.ParameterId,
                        paramName,
                        controllerParameter.Units,
                        controllerParameter.AlarmLowLimit,
                        controllerParameter.AlarmHighLimit));
                }

                // Sorted once before storing, so the stored entry is already in name order.
                parameters = new ObservableCollection<ControllerParameter>(parameters.OrderBy(p => p.ParameterName));
            }
            // An empty collection is stored for null or empty input, and any earlier entry for the
            // controller is replaced.
            ControllerParameterByController.AddOrUpdate(controllerId, parameters,
                (key, value) =>
                {
                    return parameters;
                });
        }


        /// <summary>
        /// Gets the controller parameters by controller id.
        /// </summary>
        /// <returns>The controller parameters by controller id.</returns>
        /// <param name="controllerId">Controller id.</param>
        public ObservableCollection<ControllerParameter> GetControllerParameterByControllerId(int controllerId)
        {
            // A controller with no stored entry gets a fresh empty collection.
            if (ControllerParameterByController.ContainsKey(controllerId))
            {
                var collection = ControllerParameterByController[controllerId];
                // Sorts again and wraps the result in a new collection, so callers cannot reorder
                // or resize the stored entry.
                return new ObservableCollection<ControllerParameter>(collection?.OrderBy(p=>p.ParameterName));
            }

            return new ObservableCollection<ControllerParameter>();
        }

        /// <summary>
        /// Check controller is a favorite or not?
        /// </summary>
        /// <returns>Controller is a Favorite</returns>
        /// <param name="controllerId">Controller Id</param>
        public bool IsControllerAFavorite(int controllerId)
        {
            // True only when a controller with this id exists and the first such match has
            // IsAFavorite set. An empty list or no match gives false.
            return (Controllers != null
                && Controllers?.Count() > 0
                && Controllers?.FirstOrDefault(c => c.ControllerID == controllerId) != null
                && Controllers?.FirstOrDefault(c => c.ControllerID == controllerId).IsAFavorite == true);
        }

        /// <summary>
        /// Resets the technologies.
        /// </summary>
        public void ResetTechnologies()
        {
            // Removes every facility's technologies. The controller list and the parameter entries
            // are left as they are.
            if (ControllerTechnologiesByFacility?.Any() == true)
            {
                ControllerTechnologiesByFacility.Clear();
            }
        }
    }
}
