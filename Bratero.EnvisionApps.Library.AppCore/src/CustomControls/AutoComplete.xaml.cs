/*
 * A search bar with a drop-down ListView that filters a list of ListItem by case-insensitive
 * substring match on Title as the user types. Bindable properties reach OnPropertyChanged, which
 * pushes their values onto the XAML-named AccountSearchBar and SearchListView. Text changes go
 * through SearchBar_OnTextChanged, which keeps FilteredItems and mSearchStringLength between calls
 * so it can narrow the last matches instead of rescanning SourceList. Picking a row copies its
 * Title into the search bar and hides the list. ListType changes behaviour for Channel and
 * Chemical lists, and ShowSearchList keeps the list visible whatever else happens.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using Helpers;
	using System;
	using System.Collections.Generic;

	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class AutoComplete : ContentView, IDisposable
	{
		public static readonly BindableProperty SourceListProperty = BindableProperty.Create("SourceList", typeof(IList<ListItem>), typeof(ListItem), new List<ListItem>(), BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		/// <summary>
		/// Registered under "SelectedItem", which is the name OnPropertyChanged receives when
		/// SelectedItemOfControl is set.
		/// </summary>
		public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof (ListItem), typeof (ListItem), default(ListItem), BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		/// <summary>
		/// Registered under "ListViewHeight", the name OnPropertyChanged switches on.
		/// </summary>
		public static readonly BindableProperty SearchListHeightProperty = BindableProperty.Create("ListViewHeight", typeof(int), typeof(int), 40, BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		/// <summary>
		/// Registered under "Focus", so assigning the Focus property reaches the "Focus" case of
		/// OnPropertyChanged.
		/// </summary>
		public static readonly BindableProperty IsFocusRequiredProperty = BindableProperty.Create("Focus", typeof(bool), typeof(bool), false, BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		public static readonly BindableProperty PlaceHolderTitle = BindableProperty.Create("Title", typeof(string), typeof(string), string.Empty, BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		public static readonly BindableProperty ShowSearchListProperty = BindableProperty.Create("ShowSearchList", typeof(bool), typeof(bool), false, BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		/// <summary>
		/// Holds a ListItemType cast to int; the code compares it with Channel and Chemical.
		/// </summary>
		public static readonly BindableProperty ListTypeProperty = BindableProperty.Create("ListType", typeof(int), typeof(int), 0, BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		public static readonly BindableProperty EnabledProperty = BindableProperty.Create("Enabled", typeof (bool), typeof (AutoComplete), true, BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		public static readonly BindableProperty InputStringProperty = BindableProperty.Create("InputString", typeof(string), typeof(AutoComplete), "", BindingMode.OneWay, default(BindableProperty.ValidateValueDelegate), default(BindableProperty.BindingPropertyChangedDelegate), default(BindableProperty.BindingPropertyChangingDelegate), default(BindableProperty.CoerceValueDelegate), default(BindableProperty.CreateDefaultValueDelegate));

		/// <summary>
		/// Trimmed length of the text at the previous TextChanged; compared with the new length to
		/// choose between narrowing FilteredItems and refiltering SourceList.
		/// </summary>
		private int mSearchStringLength;

		public IList<ListItem> SourceList
		{
			get { return (IList<ListItem>)GetValue(SourceListProperty); }
			set { SetValue(SourceListProperty, value); }
		}

		public ListItem SelectedItemOfControl
		{
			get { return (ListItem)GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		public int ListViewHeight
		{
			get { return (int)GetValue(SearchListHeightProperty); }
			set { SetValue(SearchListHeightProperty, value); }
		}

		public bool Focus
		{
			get { return (bool)GetValue(IsFocusRequiredProperty); }
			set { SetValue(IsFocusRequiredProperty, value); }
		}

		public string Title
		{
			get { return (string)GetValue(PlaceHolderTitle); }
			set { SetValue(PlaceHolderTitle, value); }
		}

		internal string InputString
		{
			get { return (string)GetValue(InputStringProperty); }
			set { SetValue(InputStringProperty, value); }
		}

		public bool ShowSearchList
		{
			get { return (bool)GetValue(ShowSearchListProperty); }
			set { SetValue(ShowSearchListProperty, value); }
		}

		public int ListType
		{
			get { return (int)GetValue(ListTypeProperty); }
			set { SetValue(ListTypeProperty, value); }
		}

		public bool Enabled
		{
			get { return (bool)GetValue(EnabledProperty); }
			set { SetValue(EnabledProperty, value); }
		}

		/// <summary>
		/// Matches from the last filter, used as the base for narrowing; null means the next filter
		/// starts from SourceList.
		/// </summary>
		public ObservableCollection<ListItem> FilteredItems { get; set; }

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// A null name skips both the base call and the switch.
			if (propertyName != null)
			{
				base.OnPropertyChanged(propertyName);
				// Cases match the names the properties were registered with, not the C# property
				// names.
				switch (propertyName)
				{
					
					case "SourceList":
						SearchListView.ItemsSource = SourceList;
						break;
					
					case "ListViewHeight":
						
						SearchListView.HeightRequest = ListViewHeight;
						break;
					
					case "Focus":
						// Runs on every change of Focus, whether it is set to true or false.
						AccountSearchBar.Focus();
						break;
					
					case "Title":
						AccountSearchBar.Placeholder = Title;
						break;
					
					case "ShowSearchList":
						SearchListView.IsVisible = ShowSearchList;
						break;
					
					case "SelectedItem":
						AccountSearchBar.Text = SelectedItemOfControl?.Title;
						ShowHideSearchList(false);
						// For Channel lists an empty or missing Title reopens the list after it
						// was hidden.
						if (string.IsNullOrEmpty(AccountSearchBar.Text) && ListType == (int)ListItemType.Channel)
						{
							ShowHideSearchList(true);
						}
						break;
					
					case "Enabled":
						AccountSearchBar.IsEnabled = Enabled;
						break;
				}
			}
		}

		/// <summary>
		/// Filtering starts only once the trimmed text is longer than two characters. Every Title
		/// in the list must be non-null. Text that contains the previous text narrows the previous
		/// matches, while other text, or the first filter after reaching three characters, starts
		/// again from SourceList.
		/// For example, "pum" filters SourceList, "pump" filters the "pum" matches, and "pu" hides
		/// the list except for Chemical lists.
		/// </summary>
		private void SearchBar_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			if (SourceList != null)
			{
				if (!string.IsNullOrWhiteSpace(e.NewTextValue) && e.NewTextValue.Trim().Length > 2)
				{
					ObservableCollection<ListItem> filterList;

					// Restarts from SourceList when text got shorter, when the last length was
					// exactly 2, when there is nothing to narrow, or when the new text no longer
					// contains the old. For example, erasing "pump" to "pum" gives 3 < 4, so the
					// search restarts, because the "pump" matches would miss items that match only
					// "pum".
					if (e.NewTextValue.Trim().Length < mSearchStringLength || mSearchStringLength == 2 || FilteredItems == null
						|| e.OldTextValue == null || e.NewTextValue.IndexOf(e.OldTextValue, StringComparison.CurrentCultureIgnoreCase) < 0)
					{
						 filterList =
							new ObservableCollection<ListItem>(
								SourceList.Where(f => f.Title.IndexOf(e.NewTextValue, StringComparison.CurrentCultureIgnoreCase) >= 0));
					}
					else
					{
						filterList =
							new ObservableCollection<ListItem>(
								FilteredItems.Where(f => f.Title.IndexOf(e.NewTextValue, StringComparison.CurrentCultureIgnoreCase) >= 0));
					}

					FilteredItems = filterList;

					// The Id -1 row is ignored by the ItemSelected handler in the constructor, so
					// tapping it only clears the selection.
					if (filterList.Count == 0 && ListType == (int)ListItemType.Channel)
					{
						//Show No Records Found In ListView
						filterList.Add(new ListItem()
						{
							Id = -1,
							Title = "No Records Found"
						});

						//Set ListView Height For No Records Found
						SearchListView.HeightRequest = 25;
					}
					else if (ListType != (int)ListItemType.Chemical)
					{ 
						// Non-Chemical lists with results are sized by count; Chemical lists keep
						// their current height.
						SetListViewHeight(filterList.AsEnumerable());
					}
					SearchListView.ItemsSource = filterList;
					ShowHideSearchList(true);
					if (filterList.Count == 0 && ListType == (int)ListItemType.Chemical)
					{
						// With no Chemical match, the typed text is selected as an Id -1 item; the
						// ItemSelected handler treats Id -1 as a non-item and clears the selection
						// again.
						SearchListView.SelectedItem = new ListItem() { Id = -1, ItemType = ListItemType.Asset,Title = e.NewTextValue };
					}

				}
				else if (ListType == (int)ListItemType.Chemical && SourceList.Count >0)
				{
					SearchListView.ItemsSource = SourceList;
				}
				else
				{
					ShowHideSearchList(false);
					SearchListView.ItemsSource = new ObservableCollection<ListItem>();
					// Clearing FilteredItems forces the next filter to scan SourceList.
					FilteredItems = null;
				}

				// Null or empty text stores 0; whitespace-only text also stores 0 after Trim.
				mSearchStringLength = !string.IsNullOrEmpty(e.NewTextValue) ? e.NewTextValue.Trim().Length : 0;
				// Once the text is erased, the first item's ItemType decides how the selection is
				// reset.
				if (mSearchStringLength == 0 && SourceList.Count != 0)
				{
					if (SourceList[0].ItemType == ListItemType.Channel)
					{
						SearchListView.SelectedItem = new ListItem(){Id = -1, Title = ""};//set to -1 to  handle list seletion after erase.
					}
					else
					{
						// When this had a value, clearing it runs the "SelectedItem" case of
						// OnPropertyChanged.
						SelectedItemOfControl = null;
					}
				}
			}
			// Updated on every text change, even when SourceList is null.
			InputString = e.NewTextValue;
		}

		/// <summary>
		/// Height steps by match count: none or null gives 0, 1 gives 30, 2 or 3 give 50, 4 or more
		/// give 100. For example, 3 matches give 50.
		/// </summary>
		private void SetListViewHeight(IEnumerable<ListItem> filterResult)
		{
			if (filterResult != null)
			{
				if (filterResult.Count() == 0)
				{
					SearchListView.HeightRequest = 0;
				}
				else if (filterResult.Count() < 2)
				{
					SearchListView.HeightRequest = 30;
				}
				else if (filterResult.Count() >= 2 && filterResult.Count() < 4)
				{
					SearchListView.HeightRequest = 50;
				}
				else
				{
					SearchListView.HeightRequest = 100;
				}
			}
			else
			{
				SearchListView.HeightRequest = 0;
			}
		}

		public void ShowHideSearchList(bool isVisible)
		{
			SearchListView.IsVisible = isVisible;
			// ShowSearchList true overrides the argument and keeps the list visible.
			if (ShowSearchList)
			{
				SearchListView.IsVisible = true;
			}
		}

		public AutoComplete()
		{
			// Must run first, since AccountSearchBar and SearchListView are created from the XAML
			// here.
			this.InitializeComponent();
			AccountSearchBar.Placeholder = Title;
			AccountSearchBar.Unfocused += AccountSearchBar_Unfocused;
			AccountSearchBar.Focused += AccountSearchBarOnFocused;
			if (Focus)
				AccountSearchBar.Focus();

			ShowHideSearchList(false);
			SearchListView.ItemSelected += (sender, e) =>
			{
				var listItem = (ListItem)SearchListView.SelectedItem;
				//Note: If no records found in ListView we are showing No records found msg,
				//when user click that item app going to crash. Hence we given id as -1

				if (listItem != null && listItem.Id != -1)
				{
					// Clearing the selection first lets the same row be chosen again later.
					SearchListView.SelectedItem = null;
					var text = listItem.Title;
					// Setting the search bar text raises its TextChanged with the chosen Title.
					AccountSearchBar.Text = text;
					ShowHideSearchList(false);
				}
				else
				{
					((ListView)sender).SelectedItem = null;
				}
			};
		}

		private void AccountSearchBarOnFocused(object sender, FocusEventArgs focusEventArgs)
		{
			// Channel lists show every source item on focus, sized by the full count.
			if (ListType == (int)ListItemType.Channel)
			{
				SearchListView.IsVisible = true;
				SearchListView.ItemsSource = SourceList;
				SetListViewHeight(SourceList);
			}
		}

		private void AccountSearchBar_Unfocused(object sender, FocusEventArgs e)
		{
			// Hides the list regardless of ShowSearchList.
			SearchListView.IsVisible = false;
		}

		public void Dispose()
		{
			// Only the focus handlers are detached here.
			AccountSearchBar.Unfocused -= AccountSearchBar_Unfocused;
			AccountSearchBar.Focused -= AccountSearchBarOnFocused;
		}
	}
}
