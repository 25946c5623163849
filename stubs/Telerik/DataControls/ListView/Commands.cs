// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.DataControls.ListView.Commands (assembly
// Telerik.XamarinForms.DataControls): the user commands that RadListView runs, and the tap context.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView.Commands
{
    public enum CommandId
    {
        ItemTap
    }

    /// <summary>A command that RadListView runs on the action named by Id.</summary>
    public abstract class ListViewCommand : BindableObject
    {
        public static readonly BindableProperty IdProperty =
            BindableProperty.Create(nameof(Id), typeof(CommandId), typeof(ListViewCommand), CommandId.ItemTap);

        public CommandId Id
        {
            get => (CommandId)GetValue(IdProperty);
            set => SetValue(IdProperty, value);
        }
    }

    /// <summary>Runs Command, with the action's context as parameter (an ItemTapCommandContext for ItemTap).</summary>
    public class ListViewUserCommand : ListViewCommand
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewUserCommand), null);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }

    /// <summary>The item that was tapped.</summary>
    public class ItemTapCommandContext
    {
        public object Item { get; set; }
    }
}
