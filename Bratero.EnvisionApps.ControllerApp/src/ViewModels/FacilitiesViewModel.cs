/*
 * Stores facilities in one ObservableCollection that is created on first read. Callers fill it
 * from service results with AddFacilities or ResetAndAddNewFacilities, which map each
 * ControllerFacility to the app's Facility model. They read it through GetFacilities, GetFacility
 * and IsFacilityAFavorite.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Mvvm;
using Xamarin.Forms;
using Facility = Bratero.EnvisionApps.ControllerApp.Models.Facility;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// The app's store of the signed-in user's customer sites (facilities), shared by the pages
    /// through <see cref="IFacilitiesViewModel"/>.
    /// </summary>
    public class FacilitiesViewModel : BindableBase, IFacilitiesViewModel
    {
        ObservableCollection<Facility> mFacilities;

        ObservableCollection<Facility> Facilities
        {
            get => mFacilities ?? (mFacilities = new ObservableCollection<Facility>());
            set => SetProperty(ref mFacilities, value);
        }

        public ObservableCollection<Facility> GetFacilities()
        {
            return Facilities;
        }

        public Facility GetFacility(int facilityId)
        {
            // Returns the first facility with that Id, or null when none matches.
            return Facilities.FirstOrDefault(f => f.Id == facilityId);
        }

        public void AddFacility(Facility newFacility)
        {
            // Adds without a duplicate check, so an Id can appear twice; GetFacility then finds
            // the first one.
            Facilities.Add(newFacility);
        }

        public void AddFacilities(IList<ControllerFacility> facilities)
        {
            if (facilities == null)
                return;
            // Null entries and entries without a DisplayFacility are skipped, because ToFacility
            // reads DisplayFacility's members.
            foreach (var facility in facilities.Where(f => f?.DisplayFacility != null))
                Facilities.Add(ToFacility(facility));
        }

        public void ResetFacilities()
        {
            // Replaces the collection instead of clearing it. Anyone still holding the collection
            // from an earlier GetFacilities keeps the old items and sees no change.
            Facilities = new ObservableCollection<Facility>();
        }

        public void ResetAndAddNewFacilities(IList<ControllerFacility> newFacilities)
        {
            ResetFacilities();
            AddFacilities(newFacilities);
        }

        public bool IsFacilityAFavorite(int facilityId)
        {
            // Comparing with true turns an unknown facility into false instead of null.
            return GetFacility(facilityId)?.IsAFavoriteFacility == true;
        }

        static Facility ToFacility(ControllerFacility facility)
        {
            return new Facility
            {
                Id = facility.DisplayFacility.Id,
                DisplayText = facility.DisplayFacility.DisplayText,
                SoldTo = facility.DisplayFacility.SoldTo,
                ShipTo = facility.DisplayFacility.ShipTo,
                AlarmStatus = facility.AlarmStatus,
                IsAFavoriteFacility = facility.IsFavorite,
                // The same images as the controllers' favourite marks.
                FavoriteImageSource = facility.IsFavorite ? (string)Application.Current.Resources["imgFavoriteGray"] : (string)Application.Current.Resources["imgFavoriteWhite"]
            };
        }
    }
}
