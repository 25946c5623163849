/*
 * Caches display data for recommendations screens, keyed by facility id or controller serial
 * number, in four lazily created concurrent dictionaries. Each Add method turns library or model
 * objects into fresh app models (ContextPointParameter, Recommendation, ActionTaken), builds a new
 * ObservableCollection, and uses AddOrUpdate to replace any earlier collection under that key. The
 * matching Get methods return the stored instance, or a new empty collection that is not stored
 * when the key is absent. An Add call must therefore come before its Get to return data, and the
 * Reset methods empty the two asset caches.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.Models;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Holds per-key collections for binding; replacing a dictionary through a property setter goes
    /// through Prism's SetProperty, which raises PropertyChanged only when the reference changes.
    /// </summary>
    public class RecommendationsViewModel : Prism.Mvvm.BindableBase, IRecommendationsViewModel
    {


        #region Private Properties
        private ConcurrentDictionary<int, ObservableCollection<ContextPointParameter>> mAssetParameterByFacility;
        private ConcurrentDictionary<int, ObservableCollection<Recommendation>> mRecommendationSummaryByFacility;
        private ConcurrentDictionary<int, ObservableCollection<ActionTaken>> mActionTakenByFacility;
        private ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>> mAssetParameterBySerialNumber;
        /// <summary>
        /// Has no access modifier, so it is private; the getter creates an empty dictionary on
        /// first read, so callers within the class never see null.
        /// </summary>
        ConcurrentDictionary<int, ObservableCollection<ContextPointParameter>> AssetParameterByFacility
        {
            get
            {
                if (mAssetParameterByFacility == null)
                {
                    mAssetParameterByFacility = new ConcurrentDictionary<int, ObservableCollection<ContextPointParameter>>();
                }

                return mAssetParameterByFacility;
            }
            set
            {
                SetProperty(ref mAssetParameterByFacility, value);
            }
        }
        /// <summary>
        /// Private, lazily created store of recommendation summaries per facility id, filled only
        /// by AddRecommendationsSummarybyFacilityId.
        /// </summary>
        ConcurrentDictionary<int, ObservableCollection<Recommendation>> RecommendationSummaryByFacility
        {
            get
            {
                if (mRecommendationSummaryByFacility == null)
                {
                    mRecommendationSummaryByFacility = new ConcurrentDictionary<int, ObservableCollection<Recommendation>>();
                }

                return mRecommendationSummaryByFacility;
            }
            set
            {
                SetProperty(ref mRecommendationSummaryByFacility, value);
            }
        }
        /// <summary>
        /// Private, lazily created store of actions taken per facility id.
        /// </summary>
        ConcurrentDictionary<int, ObservableCollection<ActionTaken>> ActionTakenByFacility
        {
            get
            {
                if (mActionTakenByFacility == null)
                {
                    mActionTakenByFacility = new ConcurrentDictionary<int, ObservableCollection<ActionTaken>>();
                }

                return mActionTakenByFacility;
            }
            set
            {
                SetProperty(ref mActionTakenByFacility, value);
            }
        }

        /// <summary>
        /// Private, lazily created store of asset parameters per controller serial number; keys
        /// compare with the default ordinal, case-sensitive string comparer.
        /// </summary>
        ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>> AssetParameterBySerialNumber
        {
            get
            {
                if (mAssetParameterBySerialNumber == null)
                {
                    mAssetParameterBySerialNumber = new ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>>();
                }

                return mAssetParameterBySerialNumber;
            }
            set
            {
                SetProperty(ref mAssetParameterBySerialNumber, value);
            }
        }
        #endregion

        #region Constructor
        public RecommendationsViewModel()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the facility's cached asset list, even when the new list is null or empty, in
        /// which case the facility maps to an empty collection rather than keeping its old one.
        /// </summary>
        public void AddAssetParameterByFacilityId(int facilityId, IList<Bratero.EnvisionPlatform.Library.Model.OipModels.OipAsset> newContextPoints)
        {
            ObservableCollection<ContextPointParameter> parameters = new ObservableCollection<ContextPointParameter>();

            if (newContextPoints != null && newContextPoints.Count > 0)
            {
                foreach (Bratero.EnvisionPlatform.Library.Model.OipModels.OipAsset contextPoint in newContextPoints)
                {
                    // Status and type enums are cast to int for the ContextPointParameter
                    // constructor, and the display names, performance percentage and color are
                    // passed through unchanged.
                    parameters.Add(new ContextPointParameter(
                        contextPoint.ContextPointId,
                        contextPoint.ContextPointName,
                        (int)contextPoint.ContextPointStatusType,
                        (int)contextPoint.ContextPointType,
                         contextPoint.ContextPointSubTypeId,
                        contextPoint.ContextPointSubTypeName,
                        contextPoint.ContextPointStatusTypePrettyName,
                        contextPoint.ContextPointTypePrettyName,
                        contextPoint.AssetPerformancePct, contextPoint.AssetPerformanceColor));
                }

                parameters = new ObservableCollection<ContextPointParameter>(parameters);
                // The update delegate ignores the old value, so the earlier collection instance is
                // dropped; views bound to it keep showing stale data until they call the getter
                // again.
                AssetParameterByFacility.AddOrUpdate(facilityId, parameters, (key, value) => parameters);
            }
            else
            {

                // Each branch of AddOrUpdate builds its own empty collection, so the stored entry
                // is a new instance either way.
                AssetParameterByFacility.AddOrUpdate(facilityId, new ObservableCollection<ContextPointParameter>(), (key, value) => new ObservableCollection<ContextPointParameter>());
            }
        }
        /// <summary>
        /// Returns the cached instance itself, so a caller's edits to it persist for later reads;
        /// the fallback empty collection is not stored, so items added to it are lost.
        /// </summary>
        public ObservableCollection<ContextPointParameter> GetAssetParameterByFacilityId(int facilityId)
        {
            if (AssetParameterByFacility.ContainsKey(facilityId))
            {
                return AssetParameterByFacility[facilityId];
            }
            else
            {
                return new ObservableCollection<ContextPointParameter>();
            }
        }

        /// <summary>
        /// Stores a rebuilt copy of the given actions for the facility; a null or empty input
        /// stores the empty collection created first, clearing what was cached for that id.
        /// </summary>
        public void AddActionTakensbyFacilityId(int facilityId, IList<ActionTaken> actionTakens)
        {
            ObservableCollection<ActionTaken> parameters = new ObservableCollection<ActionTaken>();

            if (actionTakens != null && actionTakens.Count > 0)
            {
                foreach (ActionTaken actionTaken in actionTakens)
                {
                    // Each entry is rebuilt through the ActionTaken constructor, so the cache
                    // holds new ActionTaken objects rather than the caller's instances.
                    parameters.Add(new ActionTaken(
                        actionTaken.ActionDescription,
                        actionTaken.ActionTakenById,
                        actionTaken.ActionTakenOn,
                        actionTaken.ActionTakenBy,
                        actionTaken.ActionId,
                        actionTaken.RecommendationId,
                        actionTaken.ActionTakenId,
                        actionTaken.ModifiedBy,
                        actionTaken.ModifiedOn,
                        actionTaken.SourceApplicationTypeId));
                }

                parameters = new ObservableCollection<ActionTaken>(parameters);
            }

            // Runs for both branches, which is why an empty input still overwrites the facility's
            // entry.
            ActionTakenByFacility.AddOrUpdate(facilityId, parameters, (key, value) => parameters);
        }

        /// <summary>
        /// Same lookup pattern as the asset getter: the stored collection when present, otherwise
        /// an unstored empty one.
        /// </summary>
        public ObservableCollection<ActionTaken> GetActionTakensbyFacilityId(int facilityId)
        {
            if (ActionTakenByFacility.ContainsKey(facilityId))
            {
                return ActionTakenByFacility[facilityId];
            }
            else
            {
                return new ObservableCollection<ActionTaken>();
            }
        }
        /// <summary>
        /// Unlike the other Add methods, a null or empty recommendation list leaves the facility's
        /// existing entry untouched instead of overwriting it with an empty collection.
        /// </summary>
        public void AddRecommendationsSummarybyFacilityId(int facilityId, IList<Bratero.EnvisionPlatform.Library.Model.OipModels.RecommendationInstance> recommendations)
        {
            if (recommendations != null && recommendations.Count > 0)
            {
                // Each RecommendationInstance is projected into a Recommendation; dates become
                // strings through ToShortDateString, so their format follows the current culture.
                var recommendationsSummaryList = new ObservableCollection<Recommendation>(recommendations.Select(item => new Recommendation
                {
                    RecommendationId = item.RecommendationId,
                    ContextPointId = item.ContextPointId,
                    ContextPointName = item.ContextPointName,
                    ContextPointStatus = item.ContextPointStatus,
                    ActionImpactTypeId = item.ActionImpactTypeId,
                    ActionStatusTypeId = item.ActionStatusTypeId,
                    Problem = item.Problem,
                    RecommendedAction = item.Recommendation,
                    RecommendedOn = item.RecommendedOn.ToShortDateString(),
                    ActionStatusTypeName = item.ActionStatusTypeName,
                    ActionImpactTypeName = item.ActionImpactTypeName,
                    FirstAndLastName = item.ResponsiblePerson.FirstName + " " + item.ResponsiblePerson.LastName,
                    RecommendationStatusSource = App.Instance.RecommendationStatus(item),
                    ImpactSource = App.Instance.ImpactStatus(item),
                    CreatedBy = item.CreatedBy,
                    SourceApplicationTypeId = item.SourceApplicationTypeId,
                    ActionsTaken = item.ActionsTaken?.Select(x => new ActionTaken
                    {
                        ActionDescription = x.ActionDescription,
                        ActionTakenOn = x.ActionTakenOn.ToShortDateString(),
                        ActionTakenId = x.ActionTakenId,
                        RecommendationId = x.RecommendationId,
                        ActionTakenById = x.ActionTakenById,
                        ModifiedBy = x.ModifiedBy,
                        ModifiedOn = x.ModifiedOn,
                        SourceApplicationTypeId = x.SourceApplicationTypeId,
                        ActionTakenBy = new OipUser()
                        {
                            Culture = x.ActionTakenBy.Culture,
                            CurrencyCode = x.ActionTakenBy.CurrencyCode,
                            EmailAddress = x.ActionTakenBy.EmailAddress,
                            FederationIdentifier = x.ActionTakenBy.FederationIdentifier,
                            FirstName = x.ActionTakenBy.FirstName,
                            IsInternalUser = x.ActionTakenBy.IsInternalUser,
                            LastName = x.ActionTakenBy.LastName,
                            MiddleName = x.ActionTakenBy.MiddleName,
                            UserId = x.ActionTakenBy.UserId,
                            UserStatusType = x.ActionTakenBy.UserStatusType,
                            UserType = x.ActionTakenBy.UserType,
                            FirstAndLastName = x.ActionTakenBy.FirstName + " " + x.ActionTakenBy.LastName,
                            UserStatusTypeId = (int)x.ActionTakenBy.UserStatusType,
                            UserTypeId = (int)x.ActionTakenBy.UserType
                        }
                    }).ToList(),
                    ModifiedBy = item.ModifiedBy,
                    ModifiedOn = item.ModifiedOn,
                    SiteId = item.SiteId,
                    SiteName = item.SiteName,
                    EmailSentDate = item.EmailSentDate,
                    LastAction = item?.ActionsTaken?.Count > 0 ? item.ActionsTaken.Where(x => x.ActionTakenOn == item.ActionsTaken.Max(c => c.ActionTakenOn)).OrderByDescending(x => x.ActionTakenId).FirstOrDefault().ActionDescription : string.Empty,
                    ResponsiblePerson = new Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser()
                    {
                        Culture = item.ResponsiblePerson.Culture,
                        CurrencyCode = item.ResponsiblePerson.CurrencyCode,
                        EmailAddress = item.ResponsiblePerson.EmailAddress,
                        FederationIdentifier = item.ResponsiblePerson.FederationIdentifier,
                        FirstName = item.ResponsiblePerson.FirstName,
                        IsInternalUser = item.ResponsiblePerson.IsInternalUser,
                        LastName = item.ResponsiblePerson.LastName,
                        MiddleName = item.ResponsiblePerson.MiddleName,
                        UserId = item.ResponsiblePerson.UserId,
                        UserStatusType = item.ResponsiblePerson.UserStatusType,
                        UserType = item.ResponsiblePerson.UserType
                    }
                }).ToList());
                // The new list replaces any previous summary list for the facility; the old
                // instance is no longer reachable through the getter.
                RecommendationSummaryByFacility.AddOrUpdate(facilityId, recommendationsSummaryList, (key, value) => recommendationsSummaryList);
            }
        }
        /// <summary>
        /// Returns the stored summaries, or an empty collection that is not cached when no
        /// summaries were added for this id.
        /// </summary>
        public ObservableCollection<Recommendation> GetRecommendationsSummarybyFacilityId(int facilityId)
        {
            if (RecommendationSummaryByFacility.ContainsKey(facilityId))
            {
                return RecommendationSummaryByFacility[facilityId];
            }
            else
            {
                return new ObservableCollection<Recommendation>();
            }
        }

        /// <summary>
        /// Processes every controller entry in the input; each serial number's asset list is
        /// replaced, and a null or empty asset list maps that serial number to an empty collection.
        /// </summary>
        public void AddAssetParameterByControllerSerialNumber(IDictionary<string, IList<Bratero.EnvisionPlatform.Library.Model.OipModels.OipAsset>> assetByController)
        {
            // Declared outside the loop and reassigned per controller; AddOrUpdate calls its
            // delegate synchronously, so the captured variable still holds the current
            // controller's list when used.
            ObservableCollection<ContextPointParameter> assetResult = null;
            if (AssetParameterBySerialNumber == null)
            {
                AssetParameterBySerialNumber = new ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>>();
            }
            if (assetByController != null && assetByController.Count > 0)
            {
                foreach (KeyValuePair<string, IList<Bratero.EnvisionPlatform.Library.Model.OipModels.OipAsset>> controller in assetByController)
                {
                    if (controller.Value != null && controller.Value.Count > 0)
                    {
                        assetResult = new ObservableCollection<ContextPointParameter>();

                        foreach (Bratero.EnvisionPlatform.Library.Model.OipModels.OipAsset contextPoint in controller.Value)
                        {
                            assetResult.Add(new ContextPointParameter(
                                contextPoint.ContextPointId,
                                contextPoint.ContextPointName,
                                (int)contextPoint.ContextPointStatusType,
                                (int)contextPoint.ContextPointType,
                                contextPoint.ContextPointSubTypeId,
                                contextPoint.ContextPointSubTypeName,
                                contextPoint.ContextPointStatusTypePrettyName,
                                contextPoint.ContextPointTypePrettyName,
                                    contextPoint.AssetPerformancePct, contextPoint.AssetPerformanceColor));
                        }

                        // Keyed by the controller's serial number string; a repeated call with the
                        // same key replaces the collection instead of merging assets.
                        AssetParameterBySerialNumber.AddOrUpdate(controller.Key, assetResult, (key, value) => assetResult);
                    }
                    else
                    {
                        AssetParameterBySerialNumber.AddOrUpdate(controller.Key, new ObservableCollection<ContextPointParameter>(), (key, value) => new ObservableCollection<ContextPointParameter>());
                    }
                }
            }
        }

        /// <summary>
        /// Null or empty serial numbers short-circuit to an empty collection before any dictionary
        /// lookup, since ConcurrentDictionary rejects null keys.
        /// </summary>
        public ObservableCollection<ContextPointParameter> GetAssetParameterByControllerSerialNumber(string controllerSerialNumber)
        {
            if (AssetParameterBySerialNumber != null && !string.IsNullOrEmpty(controllerSerialNumber) && AssetParameterBySerialNumber.ContainsKey(controllerSerialNumber))
            {
                return AssetParameterBySerialNumber[controllerSerialNumber];
            }
            else
            {
                return new ObservableCollection<ContextPointParameter>();
            }
        }

        /// <summary>
        /// Builds a new dictionary holding only the requested serial numbers that are cached;
        /// unknown ones are skipped, and duplicates in the input collapse into one key.
        /// </summary>
        public ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>> GetAssetParameterByControllerSerialNumberList(IList<string> controllerSerialNumbers)
        {
            ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>> assetByController = new ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>>();

            if (controllerSerialNumbers != null && controllerSerialNumbers.Count > 0)
            {
                foreach (string controllerSerialNumber in controllerSerialNumbers)
                {
                    if (AssetParameterBySerialNumber.ContainsKey(controllerSerialNumber))
                    {
                        // The values are the same collection instances held in the main cache, not
                        // copies, so changes through either dictionary show in both.
                        assetByController.AddOrUpdate(controllerSerialNumber, AssetParameterBySerialNumber[controllerSerialNumber], (key, value) => AssetParameterBySerialNumber[controllerSerialNumber]);

                    }
                }
            }

            // A null or empty request list yields an empty dictionary, never null.
            return assetByController;
        }

        /// <summary>
        /// Empties only the facility-keyed asset cache; recommendation summaries and actions taken
        /// stay cached.
        /// </summary>
        public void ResetAssetParameterByFacility()
        {
            // Any() skips the Clear call when the dictionary is already empty.
            if (AssetParameterByFacility?.Any() == true)
            {
                AssetParameterByFacility.Clear();
            }
        }
        /// <summary>
        /// Empties only the serial-number-keyed asset cache, leaving the facility-keyed caches as
        /// they are.
        /// </summary>
        public void ResetAssetParameterByControllerSerialNumber()
        {
            if (AssetParameterBySerialNumber?.Any() == true)
            {
                AssetParameterBySerialNumber.Clear();
            }
        }
        #endregion
    }
}
