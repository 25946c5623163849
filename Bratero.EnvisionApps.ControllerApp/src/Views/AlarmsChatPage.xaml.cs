/*
 * Limits the chat entry to 300 characters and shows the current length to the page's view model as
 * "length/limit". Each text change either updates that count, reverts text over the limit to its
 * previous value, or shows zero when the text is empty.
 */
namespace Bratero.EnvisionApps.ControllerApp.Views
{
    using Bratero.EnvisionApps.Library.AppCore.Controls;
    using Bratero.EnvisionApps.ControllerApp.ViewModels;
    using Telerik.XamarinForms.ConversationalUI;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Telerik.XamarinForms.Input;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsChatPage : ContentPageBase
    {
        private const int CHAT_CHAR_LIMIT = 300;
        private const int Zero = 0;

        public AlarmsChatPage()
        {
            InitializeComponent();
        }

        private void RadEntry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var radEntry = (ChatEntry)sender;
            if (!string.IsNullOrEmpty(e?.NewTextValue))
            {
                // A 300-character text still updates the count to "300/300", but 301 characters
                // are reverted.
                if (e.NewTextValue.Length <= CHAT_CHAR_LIMIT)
                {
                    (this.BindingContext as AlarmsChatPageViewModel).RemainingCharacters = $"{e.NewTextValue.Length}/{CHAT_CHAR_LIMIT}";
                }
                else
                {
                    // Detaching first keeps the restoring assignment from raising this handler
                    // again while the text is reset.
                    radEntry.TextChanged -= RadEntry_OnTextChanged;
                    radEntry.Text = e.OldTextValue;
                    radEntry.TextChanged += RadEntry_OnTextChanged;
                    return;
                }
            }
            else
            {
                (this.BindingContext as AlarmsChatPageViewModel).RemainingCharacters = $"{Zero}/{CHAT_CHAR_LIMIT}";
            }
        }
    }
}
