// Stand-ins for Xamarin.CommunityToolkit: the snack bar (printed through Plugins.DialogConsole),
// ObservableRangeCollection and the XCT initializer.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Plugins;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    public class MessageOptions
    {
        public string Message { get; set; }
    }

    public class SnackBarOptions
    {
        public MessageOptions MessageOptions { get; set; } = new MessageOptions();

        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3);

        public Color BackgroundColor { get; set; } = Color.Default;
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class SnackBarExtensions
    {
        /// <summary>
        /// Shows the message for its duration; true when the user tapped one of its actions. This snack bar has
        /// no actions, so it is dismissed (false) and the caller goes on at once.
        /// </summary>
        public static Task<bool> DisplaySnackBarAsync(this VisualElement visualElement, SnackBarOptions snackBarOptions)
        {
            DialogConsole.Print("snackbar", snackBarOptions.MessageOptions?.Message + " (" + snackBarOptions.Duration.TotalSeconds + " s)");
            return Task.FromResult(false);
        }
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        public ObservableRangeCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        /// <summary>Adds the items, then raises one Reset notice.</summary>
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (var item in collection)
                Items.Add(item);
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        private static bool sInitialized;

        /// <summary>Marks the toolkit as set up (its controls need no platform part here).</summary>
        public static void Init()
        {
            sInitialized = true;
        }
    }
}
