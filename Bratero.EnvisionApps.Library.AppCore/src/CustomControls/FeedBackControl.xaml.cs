/*
 * A Xamarin.Forms view that collects a feedback report. The user picks a category and an issue
 * type, types a description and attaches images, and the view shows read-only project and device
 * details beside them. New values for the bindable lists and the project version arrive through
 * OnPropertyChanged, which refills the pickers or the project labels. The issue picker is narrowed
 * to items whose Group equals the selected category's Description. Picker and text events copy the
 * user's choices into plain properties, and the send handler checks those properties and sets
 * IsValid.
 */
using System;
using System.Collections.Generic;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
    public partial class FeedBackControl : ContentView
    {
        /// <summary>
        /// Category choices for CategoryPicker; assigning a new list reaches SetCategoryList
        /// through OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty CategoryListProperty = BindableProperty.Create(
                        nameof(CategoryList),
                        typeof(List<ResponseItem>),
                        typeof(ResponseItem),
                        new List<ResponseItem>(),
                        BindingMode.OneWay);

        /// <summary>
        /// Registered under the name IssueTypeList, which is the name OnPropertyChanged compares
        /// against to refill the issue picker.
        /// </summary>
        public static readonly BindableProperty IssueTypeProperty = BindableProperty.Create(
                        nameof(IssueTypeList),
                        typeof(List<ResponseItem>),
                        typeof(ResponseItem),
                        new List<ResponseItem>(),
                        BindingMode.OneWay);

        public static readonly BindableProperty ProjectVersionProperty = BindableProperty.Create(
                        nameof(ProjectVersion),
                        typeof(ProjectVersion),
                        typeof(ProjectVersion),
                        new ProjectVersion(),
                        BindingMode.OneWay);

        /// <summary>
        /// Starts true; set false by a description over 2000 characters or by a failed send check.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
                        nameof(IsValid),
                        typeof(bool),
                        typeof(FeedBackControl),
                        true,
                        BindingMode.OneWay);

        public Button SendButton { get; set; }
        public Button CancelButton { get; set; }

        /// <summary>
        /// Assigned once in the constructor from the image uploader's Images.
        /// </summary>
        public List<ImageDetails> ImageDetails { get; set; }
        public string AdditionalDescription { get; set; }
        public string Category { get; set; }
        public DisplayFacility Facility { get; set; }
        public string IssueType { get; set; }

        public List<ResponseItem> CategoryList
        {
            get => (List<ResponseItem>)GetValue(CategoryListProperty);
            set => SetValue(CategoryListProperty, value);
        }

        public List<ResponseItem> IssueTypeList
        {
            get => (List<ResponseItem>)GetValue(IssueTypeProperty);
            set => SetValue(IssueTypeProperty, value);
        }

        public ProjectVersion ProjectVersion
        {
            get => (ProjectVersion)GetValue(ProjectVersionProperty);
            set => SetValue(ProjectVersionProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only these three bindable property names trigger a refresh; every other name goes
            // only to the base handler.
            if (propertyName == nameof(CategoryList))
                SetCategoryList();
            else if (propertyName == nameof(IssueTypeList))
                SetIssueTypeList();
            else if (propertyName == nameof(ProjectVersion))
                SetDescription();
        }

        private void SetDescription()
        {
            if (ProjectVersion != null)
            {
                CalculatorType.Text = ProjectVersion.CalculatorType.Label;
                // A Facility set on this control takes precedence over the project's own facility,
                // e.g. sold-to 100 and ship-to 200 display as "100/200"; with neither facility
                // set, the label gets null.
                SoldToShip.Text = Facility != null
                    ? Facility.SoldTo + "/" + Facility.ShipTo
                    : ProjectVersion.Facility?.DisplayText;
                Project.Text = ProjectVersion.ProjectName;
                ProjectVersionId.Text = ProjectVersion.Id.ToString();
            }
        }

        private void SetCategoryList()
        {
            CategoryPicker.ItemsSource = CategoryList;
            CategoryPicker.DisplayProperty = "Description";
            // A category may already be selected, so the issue list is refiltered against it.
            SetIssueTypeList();
        }

        private void SetIssueTypeList()
        {
            // With a selected category, only issues whose Group equals that category's Description
            // are offered, e.g. category "Login" keeps just Group "Login" items; with no
            // selection, every issue is listed.
            if (CategoryPicker.SelectedItem != null)
            {
                var category = CategoryPicker.SelectedItem as ResponseItem;
                IssuePicker.ItemsSource =
                    IssueTypeList.FindAll(x => category != null && x.Group == category.Description);
            }
            else
            {
                IssuePicker.ItemsSource = IssueTypeList;
            }

            IssuePicker.DisplayProperty = "Description";
        }

        public FeedBackControl()
        {
            InitializeComponent();
            SendButton = Sendbutton;
            CancelButton = Cancelbutton;
            ImageDetails = Imageuploader.Images;
            // If no implementation is registered, the device labels keep whatever text they
            // already have.
            var package = DependencyService.Get<IPackageInformation>();
            if (package != null)
            {
                AppVersion.Text = package.GetAppVersion();
                DeviceType.Text = package.GetDevice();
                DeviceVersion.Text = package.GetPlatformVersion();
                // Any status other than NetworkUp shows as Offline.
                ConnectionStatus.Text = package.GetNetworkStatus().Equals((short)NetworkState.NetworkUp)
                    ? "Online"
                    : "Offline";
            }

            // Handlers are attached after the labels are filled, so construction itself raises
            // none of them.
            CategoryPicker.SelectedIndexChanged += CategoryPickerOnSelectedIndexChanged;
            IssuePicker.SelectedIndexChanged += IssuePickerOnSelectedIndexChanged;
            AddDescription.TextChanged += AddDescriptionOnTextChanged;
        }

        private void AddDescriptionOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            // The stored text is trimmed, but the length check uses the raw new text, so 1990
            // letters plus 20 trailing spaces counts as 2010 and fails.
            AdditionalDescription = AddDescription?.Text.Trim();
            if (textChangedEventArgs.NewTextValue.Length > 2000)
            {
                DescriptionError.Text = "Additional Description can not be more than 2000 characters.";
                DescriptionError.IsVisible = true;
                IsValid = false;
            }
            else
            {
                DescriptionError.IsVisible = false;
                IsValid = true;
            }
        }

        private void IssuePickerOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            // A cleared selection returns early, so IssueType keeps its previous value.
            if (!(sender is FreshEssentials.BindablePicker bindablePicker) ||
                bindablePicker.SelectedItem == null) return;
            var repositoryItem = bindablePicker.SelectedItem as ResponseItem;
            IssueType = repositoryItem?.Description;
        }

        private void CategoryPickerOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            if (!(sender is FreshEssentials.BindablePicker bindablePicker) ||
                bindablePicker.SelectedItem == null) return;
            var selectedCategory = bindablePicker.SelectedItem as ResponseItem;
            Category = selectedCategory?.Description;
            // Changing category refilters the issue picker but leaves IssueType as it was.
            IssuePicker.ItemsSource = IssueTypeList.FindAll(x => selectedCategory != null &&
                x.Group == selectedCategory.Description);
        }

        /// <summary>
        /// Checks run in order and only the first failure's message is shown; when both values are
        /// present, IsValid becomes true, but an earlier error label is not hidden here.
        /// </summary>
        private void Sendbutton_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(IssueType))
            {
                IsValid = false;
                DescriptionError.Text = "Issue Type is required.";
                DescriptionError.IsVisible = true;
            }
            else if (string.IsNullOrEmpty(AdditionalDescription))
            {
                IsValid = false;
                DescriptionError.Text = "Additional Description is required.";
                DescriptionError.IsVisible = true;
            }
            else
            {
                IsValid = true;
            }
        }
    }
}
