using System.Linq;

namespace Bratero.Industrial.Mobile.Edata.Edata.Services
{
    /// <summary>
    /// Hook methods to handle from and to events. 
    /// </summary>
    public interface INavigatedAware
    {
        /// <summary>
        /// This runs on the page being left, and OnNavigatedTo runs on the page being shown.
        /// </summary>
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }
}
