using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface to contain all the methods of the ControllerViewModel
    /// </summary>
    public interface IControllersViewModel
    {
     
        /// <summary>
        /// Return observable collection containing controllers
        /// </summary>
        /// <returns>ObservableCollection of Controller</returns>
        ObservableCollection<Controller> GetControllers();


        /// <summary>
        /// Return controller with id specified
        /// </summary>
        /// <param name="controllerID">ID of the controller</param>
        /// <returns>Controller object whose id is mentioned</returns>
        Controller GetControllerById(int controllerID);

        /// <summary>
        /// Add new controller to the list of controllers
        /// </summary>
        /// <param name="newController"></param>
        void AddController(Controller newController);

        /// <summary>
        /// Add new controllers  
        /// </summary>
        /// <param name="Controllers"></param>
        void AddControllers(IList<Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.ControllerLite> Controllers);

        /// <summary>
        /// Reset the controllers.
        /// </summary>
        void ResetControllers();

        /// <summary>
        /// Remove all items from controller list and add new data  
        /// </summary>
        /// <param name="newControllers"></param>
        void ResetAndAddNewControllers(IList<Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.ControllerLite> newControllers);

        /// <summary>
        /// Add new controller technologies against particular facility
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="newControllers"></param>
        void AddControllerTechnologiesByFacilityId(int facilityId, IList<Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.ControllerLite> newControllers);

        /// <summary>
        /// Get controller technologies against particular facility
        /// </summary>
        /// <param name="facilityId"></param>
        ObservableCollection<ControllerTechnology> GetControllerTechnologiesByFacilityId(int facilityId);

        /// <summary>
        /// Method to add parameters against particular controller
        /// </summary>
        /// <param name="controllerId"></param>
        /// <param name="newControllerParameters"></param>
        void AddControllerParameterByControllerId(int controllerId, IList<ControllerParameterInfo> newControllerParameters);

        /// <summary>
        /// Get parameters against particular controller
        /// </summary>
        /// <param name="controllerId"></param>
        ObservableCollection<ControllerParameter> GetControllerParameterByControllerId(int controllerId);

        /// <summary>
        /// Check weather controller is favorite
        /// </summary>
        /// <param name="controllerId"></param>
        bool IsControllerAFavorite(int controllerId);
        /// <summary>
        /// Empties the stored controller technologies.
        /// </summary>
        void ResetTechnologies();

        /// <summary>
        /// Update the favourite status for the controller technology.         
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="controllerTechId"></param>
        /// <param name="controllerID"></param>
        /// <param name="isFavorite"></param>
        void UpdateControllerTechnologiesByFacilityId(int facilityId, ControllerTechnologyType controllerTechId, int controllerID, bool isFavorite);
    }
}
