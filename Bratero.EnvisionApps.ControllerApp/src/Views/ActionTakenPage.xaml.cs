/*
 * Code-behind for a page with a text editor capped at 512 characters: each text change either
 * writes a "count/512" string to the view model, rolls back over-long input, or resets the counter
 * and hides its label when the text is empty, while the back button is redirected to a view-model
 * dialog.
 */
using System;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionTakenPage : ContentPageBase
    {
        private const int CHAR_LENGTH = 512;
        private const int ZER0 = 0;
        public ActionTakenPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            RemainingCharactersLabel.IsVisible = false;
            lstOwners.ItemTemplate = new DataTemplate(CreateOwnerCell);
        }

        void ActionEditor_TextChanged(object sender, TextChangedEventArgs e)
        {
            var editor = (Editor)sender;
            RemainingCharactersLabel.IsVisible = true;
            if (!string.IsNullOrEmpty(e?.NewTextValue))
            {
                // Text within the cap updates the counter, e.g. 100 characters gives "100/512".
                if (e.NewTextValue.Length <= CHAR_LENGTH)
                {
                    (BindingContext as ActionTakenPageViewModel).RemainingAddActionCharacters = $"{e.NewTextValue.Length}/{CHAR_LENGTH}";
                }
                else
                {
                    // The handler is detached while the old text is restored so that assignment
                    // does not re-enter this handler, then reattached.
                    editor.TextChanged -= ActionEditor_TextChanged;
                    editor.Text = e.OldTextValue;
                    editor.TextChanged += ActionEditor_TextChanged;
                    if (!string.IsNullOrEmpty((BindingContext as ActionTakenPageViewModel).OwnerName))
                        (BindingContext as ActionTakenPageViewModel).OwnerName = string.Empty;
                }
            }
            else if (BindingContext is ActionTakenPageViewModel)
            {
                (BindingContext as ActionTakenPageViewModel).RemainingAddActionCharacters = $"{ZER0}/{CHAR_LENGTH}";
                // Empty text shows "0/512" and hides the label again.
                RemainingCharactersLabel.IsVisible = false;

            }
        }
        
        void OwnerListEvent_Tapped(object sender, EventArgs e)
        {
            OwnerNameOrEmail.Unfocus();
        }

        protected override bool OnBackButtonPressed()
        {
            var vm = BindingContext as ActionTakenPageViewModel;
            if (vm != null)
                Device.BeginInvokeOnMainThread(() =>
                {
                    vm?.DisplayDialogPopUp();
                });
            // Returning true cancels the default back navigation; the view model's dialog is
            // queued on the main thread instead.
            return true;
        }
    }
}
