/*
 * Serves localized strings through an indexer keyed by resource name and looked up in the current
 * culture. It switches culture when a MessagingCenter message carrying a language name arrives,
 * then tells bindings to re-read every key.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;

using Plugin.Multilingual;

using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Resources
{
	public class LocalizedResources : INotifyPropertyChanged
	{
		private const string DEFAULT_LANGUAGE = "en";

		private readonly ResourceManager ResourceManager;

		private CultureInfo CurrentCultureInfo;

		public event PropertyChangedEventHandler PropertyChanged;

		public string this[string key]
		{
			get
			{
				return ResourceManager.GetString(key, CurrentCultureInfo);
			}
		}

		/// <summary>
		/// A null language falls back to "en"; an unknown culture name throws from the CultureInfo
		/// constructor.
		/// </summary>
		public LocalizedResources(System.Type resource, string language = null) : this(resource, new CultureInfo(language ?? DEFAULT_LANGUAGE))
		{

		}

		public LocalizedResources(System.Type resource, CultureInfo cultureInfo)
		{
			CurrentCultureInfo = cultureInfo;

			ResourceManager = new ResourceManager(resource);

			MessagingCenter.Subscribe<object, string>(this, "", OnCultureChanged);
		}

		private void OnCultureChanged(object s, string languageName)
		{
			var newCultureInfo = new CultureInfo(languageName);
			CrossMultilingual.Current.CurrentCultureInfo = newCultureInfo;
			AppResources.Culture = newCultureInfo;
			CurrentCultureInfo = newCultureInfo;
			// Item is the indexer's property name, so views bound through this[key] refresh all
			// their strings.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item"));
		}
	}
}
