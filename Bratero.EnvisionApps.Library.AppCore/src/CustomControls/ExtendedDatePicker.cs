/*
 * A view that holds a nullable Date with two-way binding by default, and raises DateSelected
 * whenever NotifyDateSelected is called with a date.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using System;

	using Xamarin.Forms;

	public class ExtendedDatePicker : View
	{

		public static readonly BindableProperty DateProperty = BindableProperty.Create(
					propertyName: "Date",
					returnType: typeof(DateTime?),
					declaringType: typeof(DateTime?),
					defaultValue: null,
					defaultBindingMode: BindingMode.TwoWay
				);


		public DateTime? Date
		{
			get { return (DateTime?)GetValue(DateProperty); }
			set
			{
				DateTime? dateValue = value;
				// An equal value is not written, so no property change is raised for it.
				if (dateValue != this.Date)
				{
					SetValue(DateProperty, value);
				}
			}
		}

		public event EventHandler<SelectedItemChangedEventArgs> DateSelected;

		public void NotifyDateSelected(DateTimeOffset? date)
		{
			// The date is passed as the event's SelectedItem, boxed as DateTimeOffset? rather than
			// DateTime?.
			this.DateSelected?.Invoke(this, new SelectedItemChangedEventArgs(date));
		}

	}
}
