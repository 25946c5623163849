/*
 * Code-behind for a page where the user picks a responsible person from a list and edits date and
 * action fields. The constructor creates the view model, binds the page to it, and gives the
 * responsible-person list an item template built in code and a tap handler. Tapping a person
 * stores it on the view model. When the standards object is a water-off standard, the person's
 * name, parsed id and site are also copied into it, and the list is then hidden. OnAppearing
 * subscribes to a date-picker message and calls the view model's PersonOnAppearing.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionPlatform.Library.Model;
using Bratero.EnvisionPlatform.Library.Entity.Models;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore.ApplicationSevices.ContSipsService.Interface;
using Prism.Navigation;

namespace Bratero.EnvisionApps.ControllerApp.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionTakenPage : ContentPageBase {

        public ActionTakenPageViewModel VM;

        public ActionTakenPage() {
            InitializeComponent();
            VM = new ActionTakenPageViewModel();
            BindingContext = VM;
            // Both the template and the tap handler are attached only when the XAML produced the
            // list control.
            if (lstResponsiblePerson != null)
                lstResponsiblePerson.ItemTemplate = CreateResponsiblePersonTemplate();
            if (lstResponsiblePerson != null)
                this.lstResponsiblePerson.ItemTapped += LstResponsiblePerson_ItemTapped;
        }

        private DataTemplate CreateResponsiblePersonTemplate()
        {
            return new DataTemplate(() =>
            {
                var evenView = new ViewCell { StyleId = "evenView" };
                // The colour and font values are read from application resources by key, so those
                // keys must exist there.
                var grid = new Grid
                {
                    BackgroundColor = (Color)Application.Current.Resources["White"],
                    Padding = new Thickness(10, 10, 0, 0)
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var tapGesture = new TapGestureRecognizer();
                // The source is the cell, so the path climbs to the list's BindingContext, which
                // is the page view model. A tap on the row then invokes its
                // OnOwnerSelectedCommand, passing the row's item through the "." binding.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Parent.BindingContext.OnOwnerSelectedCommand", source: evenView));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var lblFirstLastName = new Label
                {
                    StyleId = "lblFirstLastName",
                    FontSize = 14,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = (Color)Application.Current.Resources["Grey2"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontFamily = (string)Application.Current.Resources["SegoeUISemiboldFont"]
                };
                Grid.SetRow(lblFirstLastName, 0);
                lblFirstLastName.SetBinding(Label.TextProperty, "FirstAndLastName");
                grid.Children.Add(lblFirstLastName);

                evenView.View = grid;
                return evenView;
            });
        }

        private async void LstResponsiblePerson_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Items that are not a ResponsiblePerson change nothing, but the list is still hidden
            // below.
            if (e.Item is ResponsiblePerson responsibleItem)
            {
            VM.SelectedResponsiblePerson = responsibleItem;

                if (VM.Standards is ContWaterOffStandards waterOffStandard)
                {
                    waterOffStandard.ResponsiblePerson = VM.SelectedResponsiblePerson.FullName;
                // Guid.Parse throws when PersonUId is null or not a GUID string.
                waterOffStandard.ResponsiblePersonUid = System.Guid.Parse(VM.SelectedResponsiblePerson.PersonUId);
                waterOffStandard.ResponsiblePersonSite = responsibleItem.Site;
                }                
            }
            await cancelPopup();
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            // On the message, the label is hidden, the picker gets focus so its dialog opens, and
            // the frame border is highlighted.
            MessagingCenter.Subscribe<object, string>(this, Messages.OpenDatePickerPopUp, (obj, name) => {
                lblDate.IsVisible = false;
                datePickerPopUp.Focus();
                frameDateEntry.BorderColor = (Color)Application.Current.Resources["Blue2"];
            });

            
            VM.PersonOnAppearing();
        }

        private async Task cancelPopup()
        {
            // This runs only when both controls exist. It resets the search icon and waits 100 ms
            // after hiding the list.
            if (lstResponsiblePerson != null && imgSearch != null)
            {
                lstResponsiblePerson.IsVisible = false;
                imgSearch.Source = ImageSource.FromFile("search_icon.png");
                await Task.Delay(100);
            }
        }
        private void OnEditActionClicked(object sender, EventArgs args)
        {
            DeviceHelper.PopKeyboardType(actionEditor);
        }
        /// <summary>
        /// The cast gives null when the sender is not an Editor.
        /// </summary>
        private void OnEditActionFocused(object sender, EventArgs args)
        {
            var x = sender as Editor;
            DeviceHelper.PopKeyboardType(x);
        }
    }
}
