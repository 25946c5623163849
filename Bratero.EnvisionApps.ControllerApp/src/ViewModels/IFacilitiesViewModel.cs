using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Facility = Bratero.EnvisionApps.ControllerApp.Models.Facility;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface containing all the methods of the FacilitiesViewModel 
    /// </summary>
    public interface IFacilitiesViewModel
    {
        /// <summary>
        /// Get all the facilitys in the FacilitysViewModel
        /// </summary>
        /// <returns>ObservableCollection of type facility</returns>
        ObservableCollection<Facility> GetFacilities();
        /// <summary>
        /// Get facility with the id specified
        /// </summary>
        /// <param name="facilityId">Facility id as int</param>
        /// <returns>Facility object whose id is as mentioned in the param</returns>
        Facility GetFacility(int facilityId);


        /// <summary>
        /// Add new facility in the facilitys
        /// </summary>
        /// <param name="newFacility"></param>
        void AddFacility(Facility newFacility);

        /// <summary>
        /// Add multiple facilitys
        /// </summary>
        /// <param name="facilities"></param>
        void AddFacilities(IList<ControllerFacility> facilities);

        /// <summary>
        /// Remove all the facility from resource
        /// </summary>
        void ResetFacilities();

        /// <summary>
        /// Remove all items from facilitys list and add new data  
        /// </summary>
        /// <param name="newFacilities"></param>
        void ResetAndAddNewFacilities(IList<ControllerFacility> newFacilities);

        /// <summary>
        /// Returns whether the facility with the given id is marked as a favorite.
        /// </summary>
        bool IsFacilityAFavorite(int facilityId);
    }
}
