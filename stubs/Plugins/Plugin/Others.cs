// Stand-ins for Plugin.Multilingual, Xam.Plugins.Settings, Plugin.CurrentActivity, Xam.Plugin.Media and
// Plugin.InputKit: the members the apps call.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Plugin.Multilingual.Abstractions;
using Plugin.Settings.Abstractions;
using Plugins;
using Xamarin.Forms;

namespace Plugin.Multilingual.Abstractions
{
    public interface IMultilingual
    {
        /// <summary>The app's culture; setting it makes it the culture of the app's threads.</summary>
        CultureInfo CurrentCultureInfo { get; set; }
    }
}

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        public static IMultilingual Current { get; } = new MultilingualImplementation();
    }

    internal sealed class MultilingualImplementation : IMultilingual
    {
        private CultureInfo mCulture;

        public CultureInfo CurrentCultureInfo
        {
            get => mCulture ?? CultureInfo.CurrentUICulture;
            set
            {
                mCulture = value;
                Thread.CurrentThread.CurrentCulture = value;
                Thread.CurrentThread.CurrentUICulture = value;
                CultureInfo.DefaultThreadCurrentCulture = value;
                CultureInfo.DefaultThreadCurrentUICulture = value;
            }
        }
    }
}

namespace Plugin.Settings.Abstractions
{
    /// <summary>The app settings store (the app keeps it without calling any member).</summary>
    public interface ISettings
    {
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        /// <summary>
        /// This settings store keeps nothing and has no members, unlike Xam.Plugins.Settings, whose
        /// store reads and writes values.
        /// </summary>
        public static ISettings Current { get; } = new SettingsImplementation();
    }

    internal sealed class SettingsImplementation : ISettings
    {
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        /// <summary>The Android activity in front (typed by the Android stand-in, so dynamic here).</summary>
        dynamic Activity { get; set; }

        void Init(object activity, object bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    internal sealed class CurrentActivityImplementation : ICurrentActivity
    {
        public dynamic Activity { get; set; }

        /// <summary>
        /// Only keeps the given activity; the plugin also follows later activities through
        /// lifecycle callbacks, while Activity here stays as last set.
        /// </summary>
        public void Init(object activity, object bundle)
        {
            Activity = activity;
        }
    }
}

namespace Plugin.Media.Abstractions
{
    /// <summary>A picked file.</summary>
    public class MediaFile : IDisposable
    {
        private readonly Func<Stream> mStreamGetter;
        private bool mDisposed;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            mStreamGetter = streamGetter;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            if (mDisposed) throw new ObjectDisposedException(nameof(MediaFile));
            return mStreamGetter();
        }

        public void Dispose()
        {
            mDisposed = true;
        }
    }

    public interface IMedia
    {
        bool IsPickPhotoSupported { get; }

        Task<MediaFile> PickPhotoAsync();
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    internal sealed class MediaImplementation : IMedia
    {
        /// <summary>
        /// Fixed true here, while the plugin reports whether the device can pick photos.
        /// </summary>
        public bool IsPickPhotoSupported => true;

        /// <summary>Opens the gallery: the user's answer is the path of the picked photo; no answer (or Cancel) picks none.</summary>
        public Task<MediaFile> PickPhotoAsync()
        {
            DialogConsole.Print("pick photo", "Choose a photo (answer with its file path)");
            string path = DialogConsole.NextAnswer();
            if (string.IsNullOrWhiteSpace(path) || string.Equals(path.Trim(), "cancel", StringComparison.OrdinalIgnoreCase))
                return Task.FromResult<MediaFile>(null);
            path = Path.GetFullPath(path.Trim());
            if (!File.Exists(path)) throw new FileNotFoundException("The picked photo does not exist.", path);
            return Task.FromResult(new MediaFile(path, () => File.OpenRead(path)));
        }
    }
}

namespace Plugin.InputKit.Shared.Controls
{
    /// <summary>
    /// A group of radio buttons (Xamarin.Forms RadioButton children): SelectedIndex is the index of the checked
    /// one among them, -1 for none; setting it checks that one.
    /// </summary>
    public class RadioButtonGroupView : StackLayout
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadioButtonGroupView), -1,
                BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((RadioButtonGroupView)bindable).OnSelectedIndexChanged((int)newValue));

        public static readonly BindableProperty SelectedItemChangedCommandProperty =
            BindableProperty.Create(nameof(SelectedItemChangedCommand), typeof(System.Windows.Input.ICommand), typeof(RadioButtonGroupView));

        /// <summary>Runs with CommandParameter after the selection changes.</summary>
        public System.Windows.Input.ICommand SelectedItemChangedCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(SelectedItemChangedCommandProperty);
            set => SetValue(SelectedItemChangedCommandProperty, value);
        }

        /// <summary>A plain property, as in InputKit: a {Binding} written here is kept as the Binding itself.</summary>
        public object CommandParameter { get; set; }

        private void OnSelectedIndexChanged(int index)
        {
            CheckButton(index);
            if (SelectedItemChangedCommand?.CanExecute(CommandParameter) == true)
                SelectedItemChangedCommand.Execute(CommandParameter);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        private RadioButton[] Buttons => Children.OfType<RadioButton>().ToArray();

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            if (child is RadioButton button)
            {
                button.CheckedChanged += OnButtonCheckedChanged;
                if (button.IsChecked) SelectedIndex = Array.IndexOf(Buttons, button);
            }
        }

        protected override void OnChildRemoved(Element child, int oldLogicalIndex)
        {
            base.OnChildRemoved(child, oldLogicalIndex);
            if (child is RadioButton button) button.CheckedChanged -= OnButtonCheckedChanged;
        }

        private void OnButtonCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (!e.Value) return;
            var buttons = Buttons;
            foreach (var other in buttons)
            {
                if (!ReferenceEquals(other, sender)) other.IsChecked = false;
            }
            SelectedIndex = Array.IndexOf(buttons, (RadioButton)sender);
        }

        private void CheckButton(int index)
        {
            var buttons = Buttons;
            if (index >= 0 && index < buttons.Length) buttons[index].IsChecked = true;
        }
    }
}

namespace Plugin.InputKit.Platforms.Droid
{
    public static class Config
    {
        private static object sActivity;

        /// <summary>Android start: gives the controls their activity (any object here).</summary>
        public static void Init(object activity, object bundle)
        {
            sActivity = activity;
        }
    }
}
