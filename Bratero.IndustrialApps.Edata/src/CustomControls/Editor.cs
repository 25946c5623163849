using System.Windows.Input;

namespace Bratero.IndustrialApps.Edata.CustomControls
{
    /// <summary>
    /// Comment editor of the samples entry page: when it loses focus it runs UnfocusedCommand with
    /// CommandParameter (the bound item), so the typed comment is stored.
    /// </summary>
    public class Editor : Xamarin.Forms.Editor
    {
        public static readonly Xamarin.Forms.BindableProperty UnfocusedCommandProperty =
            Xamarin.Forms.BindableProperty.Create(nameof(UnfocusedCommand), typeof(ICommand), typeof(Editor), null);

        public static readonly Xamarin.Forms.BindableProperty CommandParameterProperty =
            Xamarin.Forms.BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Editor), null);

        public ICommand UnfocusedCommand
        {
            get => (ICommand)GetValue(UnfocusedCommandProperty);
            set => SetValue(UnfocusedCommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public Editor()
        {
            Unfocused += (sender, e) =>
            {
                if (UnfocusedCommand != null && UnfocusedCommand.CanExecute(CommandParameter))
                {
                    UnfocusedCommand.Execute(CommandParameter);
                }
            };
        }
    }
}
