using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using ActionTaken = Bratero.EnvisionApps.ControllerApp.Models.ActionTaken;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface containing all the methods of the RecommendationViewModel 
    /// </summary>
    public interface IRecommendationsViewModel
    {
        /// <summary>
        /// Add context point parameter against particular facility
        /// </summary>
        /// <param name="facilityId"></param>
        void AddAssetParameterByFacilityId(int facilityId, IList<OipAsset> contextPoints);

        /// <summary>
        /// Get Context Point parameters related to facilityId.
        /// </summary>
        /// <param name="facilityId"></param>
        ObservableCollection<ContextPointParameter> GetAssetParameterByFacilityId(int facilityId);

        /// <summary>
        /// Add action takens against particular facility
        /// </summary>
        /// <param name="facilityId"></param>
        void AddActionTakensbyFacilityId(int facilityId, IList<ActionTaken> actionTakens);

        /// <summary>
        /// Get action takens against particular facility
        /// </summary>
        /// <param name="facilityId"></param>
        ObservableCollection<ActionTaken> GetActionTakensbyFacilityId(int facilityId);

        /// <summary>
        /// Add Recommendations Summary by facilityId.
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="recommendations"></param>
        void AddRecommendationsSummarybyFacilityId(int facilityId, IList<Bratero.EnvisionPlatform.Library.Model.OipModels.RecommendationInstance> recommendations);

        /// <summary>
        /// Get Recommendations Summary by facilityId.
        /// </summary>
        /// <param name="facilityId"></param>
        ObservableCollection<Recommendation> GetRecommendationsSummarybyFacilityId(int facilityId);

        /// <summary>
        /// Method to add Asset Parameter against particular controller serial number
        /// </summary>
        /// <param name="assetByController"></param>
        void AddAssetParameterByControllerSerialNumber(IDictionary<string, IList<OipAsset>> assetByController);

        /// <summary>
        /// Get Context Point parameters related to controller serial number.
        /// </summary>
        /// <param name="controllerSerialNumber"></param>
        ObservableCollection<ContextPointParameter> GetAssetParameterByControllerSerialNumber(string controllerSerialNumber);

        /// <summary>
        /// Get Context Point parameters related to controller serial numbers.
        /// </summary>
        /// <param name="controllerSerialNumbers"></param>
        ConcurrentDictionary<string, ObservableCollection<ContextPointParameter>> GetAssetParameterByControllerSerialNumberList(IList<string> controllerSerialNumbers);

        /// <summary>
        /// Reset asset parameter against any facility
        /// </summary>
        void ResetAssetParameterByFacility();

        /// <summary>
        /// Reset asset parameter against any controller sn
        /// </summary>
        void ResetAssetParameterByControllerSerialNumber();
    }
}
