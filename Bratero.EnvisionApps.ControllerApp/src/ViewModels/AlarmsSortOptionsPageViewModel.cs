/*
 * Offers four fixed sort choices with IDs 1 to 4, remembers the tapped one, and stores its ID in
 * App.Instance.SelectedAlarmsSortId when the sort is applied. Highlighting lives on the SortItem
 * objects themselves. A tap clears every item and marks one. OnNavigatingTo re-marks the item
 * whose ID matches the stored ID. ShowReset clears all marks and sets the stored ID to 0, meaning
 * no sort.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Bratero.EnvisionApps.ControllerApp.Constants;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Prism.Commands;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Prism.Navigation;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmsSortOptionsPageViewModel : ViewModelBase, INavigationAware
    {
        ObservableCollection<SortItem> mSortingItem;
        /// <summary>
        /// Holds the tapped item until apply; it is null when nothing has been tapped since
        /// construction or reset.
        /// </summary>
        SortItem mSelectedSortItem;

        public ObservableCollection<SortItem> SortingItem
        {
            get { return mSortingItem; }
            set
            {
                SetProperty(ref mSortingItem, value);
            }
        }

        public DelegateCommand ApplyAlarmSortCommand { get; }
        public DelegateCommand ShowResetCommand { get; }
        public ICommand OnSortSelectedCommand { get; set; }

        public AlarmsSortOptionsPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Sort Options screen")
        {
            Title = "Alarms Sort Options";
            SortingItem = new ObservableCollection<SortItem>();
            // IDs 1 to 4 are the values ApplyAlarmsSort stores and OnNavigatingTo matches against;
            // every item starts white with an empty icon.
            SortingItem.Add(new SortItem(1, AppResources.txtSortByNewestToOldest, Color.White, ""));
            SortingItem.Add(new SortItem(2, AppResources.txtSortByOldestToNewest, Color.White, ""));
            SortingItem.Add(new SortItem(3, AppResources.txtSortByAZ, Color.White, ""));
            SortingItem.Add(new SortItem(4, AppResources.txtSortByZA, Color.White, ""));
            ApplyAlarmSortCommand = new DelegateCommand(ApplyAlarmsSort);
            ShowResetCommand = new DelegateCommand(ShowReset);
            OnSortSelectedCommand = new Command<ItemTapCommandContext>(OnSortSelected);
        }
        
        async void ApplyAlarmsSort()
        {
            ReportAppDynamicActionMetric("Sort applied");
            // With no tap since construction or reset, the stored sort ID is left unchanged, so
            // the page can be applied and closed without altering the current sort.
            if (mSelectedSortItem != null)
                App.Instance.SelectedAlarmsSortId = mSelectedSortItem.SorItemID;
            await NavigateBackAsync();
        }

        void ShowReset()
        {
            foreach (var item in SortingItem)
            {
                item.SorItemSelectedColor = Color.White;
                item.SorItemSelectedIcon = string.Empty;
            }
            mSelectedSortItem = null;
            // OnNavigatingTo treats zero as no stored sort; reset writes it immediately rather
            // than on apply.
            App.Instance.SelectedAlarmsSortId = 0;
        }

        void OnSortSelected(ItemTapCommandContext context)
        {
            var selectedSortItem = context?.Item;
            // Only a SortItem is accepted; a null context, a null item or any other item type
            // leaves the selection and highlights untouched.
            if (selectedSortItem != null && selectedSortItem is SortItem)
            {
                mSelectedSortItem = selectedSortItem as SortItem;
                // Clearing every item first keeps at most one highlighted; for example, tapping
                // item 3 after item 1 leaves only item 3 gray with the icon.
                foreach (var fltrItem in SortingItem)
                {
                    fltrItem.SorItemSelectedColor = Color.White;
                    fltrItem.SorItemSelectedIcon = string.Empty;
                }
                mSelectedSortItem.SorItemSelectedColor = Color.LightGray;
                mSelectedSortItem.SorItemSelectedIcon = (string)Xamarin.Forms.Application.Current.Resources["imgGraySelect"];
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            App.Instance.CurrentPage = Title;
            // Restoring marks the item whose ID equals the stored ID without clearing the others.
            // It does not set mSelectedSortItem, so applying without a new tap keeps the stored
            // ID.
            if (App.Instance.SelectedAlarmsSortId != 0)
            {
                foreach (var sortItem in SortingItem)
                {
                    if (sortItem.SorItemID == App.Instance.SelectedAlarmsSortId)
                    {
                        sortItem.SorItemSelectedIcon = (string)Xamarin.Forms.Application.Current.Resources["imgGraySelect"];
                        sortItem.SorItemSelectedColor = Color.LightGray;
                    }
                }
            }
        }
    }
}
