using Plugin.Multilingual;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Resources
{
    public class LocalizedResources : INotifyPropertyChanged
    {
        private const string DEFAULT_LANGUAGE = "en";

        private readonly ResourceManager ResourceManager;
        private CultureInfo CurrentCultureInfo;

        /// <summary>
        /// In XAML files, we could use' {binding [Text_Value], Source = {StaticResource LocalizedResources}}' get the localized text
        /// </summary>
        /// <value>The <see cref="System.String"/>.</value>
        /// <param name="key">Key.</param>
        public string this[string key]
        {
            get
            {
                // Lookup follows this instance's culture, not the thread's UI culture.
                return ResourceManager.GetString(key, CurrentCultureInfo);
            }
        }

        public LocalizedResources(Type resource, string language = null)
            : this(resource, new CultureInfo(language ?? DEFAULT_LANGUAGE))
        {
        }

        public LocalizedResources(Type resource, CultureInfo cultureInfo)
        {
            CurrentCultureInfo = cultureInfo;
            ResourceManager = new ResourceManager(resource);

            // Any sender publishing a language name on "CultureChange" reaches every instance; the
            // subscription is never removed, so each instance stays subscribed for as long as it
            // lives.
            MessagingCenter.Subscribe<object, string>(this, "CultureChange", OnCultureChanged);
        }

        private void OnCultureChanged(object s, string languageName)
        {
            var cultureInfo = new CultureInfo(languageName);
            // Plugin, AppResources and this instance are all set so code-side lookups and bound
            // text use the same culture.
            CrossMultilingual.Current.CurrentCultureInfo = cultureInfo;
            AppResources.Culture = new CultureInfo(languageName);
            this.CurrentCultureInfo = cultureInfo;
            // Raising "Item" tells XAML bindings on the indexer to re-read every key, so bound
            // screens show the new language without being rebuilt.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item"));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
