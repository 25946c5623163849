/*
 * Handles text changes in an entry on the configurations page by making it lose and then regain
 * focus whenever the new text is not empty.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using Bratero.IndustrialPlatform.Library.Base;
using Bratero.IndustrialPlatform.Library.Model;
using System.Net.Http;
using Newtonsoft.Json;
using Telerik.XamarinForms.Input;
using Microsoft.Identity.Client;
using Prism.Navigation;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms.Xaml;




namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// Code behind for Configurations page
    /// </summary>
    public partial class ConfigurationsPage : ContentPage
    {


        /// <summary>
        /// Triggers when text changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The `as` cast gives null when the sender is not an Entry, and the next check skips
            // that case.
            var entry = (sender as Entry);
            // Text that is cleared to null or empty leaves the focus unchanged.
            if (!string.IsNullOrEmpty(e.NewTextValue) && entry != null)
            {
                // Unfocus runs before Focus, so the entry goes through a full lose-and-regain
                // focus cycle on each non-empty change.
                entry.Unfocus();
                entry.Focus();
            }
        }
    }
}
