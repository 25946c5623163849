using Prism.Mvvm;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A customer site (facility) as listed by the app, with its favourite mark.
    /// </summary>
    public class Facility : BindableBase
    {
        bool isAFavoriteFacility;
        string favoriteImageSource;

        public int Id { get; set; }

        public string DisplayText { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        /// <summary>
        /// True when the site has active alarms.
        /// </summary>
        public bool AlarmStatus { get; set; }

        public bool IsAFavoriteFacility
        {
            get => isAFavoriteFacility;
            set => SetProperty(ref isAFavoriteFacility, value);
        }

        public string FavoriteImageSource
        {
            get => favoriteImageSource;
            set => SetProperty(ref favoriteImageSource, value);
        }
    }
}
