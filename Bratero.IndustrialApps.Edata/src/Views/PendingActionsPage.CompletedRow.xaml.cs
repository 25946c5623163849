/*
 * Builds, in code, the visual tree of one completed-action row: an outer three-row grid showing
 * the site text, then action and mode, then start and completion times. Each value comes from a
 * binding to the row's binding context, and every colour is a light/dark pair taken from the
 * application resources. The helpers Themed, Bound and Placed each configure their argument and
 * return it, so they can wrap elements directly inside the nested object initializers.
 */
using System;
using Bratero.IndustrialApps.Edata.Resources;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class PendingActionsPage : ContentPage
    { 
        private sealed partial class CompletedRowTemplate
        {
            /// <summary>
            /// Each call builds a new, independent element tree. The bindings set only a path and
            /// no source, so they resolve against whatever BindingContext the returned grid
            /// receives, normally the list item it represents.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // All three outer rows are Auto, so each row is as tall as its content. The two
                // inner grids split their width with 0.5* columns: on a 300-unit-wide row, each
                // column gets 150, which keeps the Action/Mode and Start/Completed pairs aligned
                // with each other.
                return 
                Themed(new Grid{HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand
, RowDefinitions = 
                {
                new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")}
                }
, Children = 
                {
                Placed(new Grid{Padding = new Thickness(14.0, 0.0, 0.0, 0.0), Children = 
                {
                Themed(Bound(new Label{Margin = new Thickness(0.0, 8.0, 0.0, 0.0), HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = 15.0}, Label.TextProperty, "SiteDisplayText"), Label.TextColorProperty, "BlueDark", "DMercury")
                }
}, 0, 0),
                Placed(new Grid{Padding = new Thickness(14.0, 0.0, 0.0, 0.0), ColumnDefinitions = 
                {
                new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*")},
                new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*")}
                }
, Children = 
                {
                Placed(Themed(new Label{HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand
, FormattedText = new FormattedString{Spans = 
                {
                new Span{Text = AppResources.txtAction, FontSize = 10.0},
                Bound(new Span{FontSize = 10.0, FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")}, Span.TextProperty, "SyncAction")
                }
}
}, Label.TextColorProperty, "LShuttleGray", "DMercury"), 0, 0),
                Placed(Themed(new Label{HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand
, FormattedText = new FormattedString{Spans = 
                {
                new Span{Text = AppResources.txtMode, FontSize = 10.0},
                Bound(new Span{FontSize = 10.0, FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")}, Span.TextProperty, "SyncMode")
                }
}
}, Label.TextColorProperty, "LShuttleGray", "DMercury"), 0, 1)
                }
}, 1, 0),
                Placed(new Grid{Margin = new Thickness(14.0, 0.0, 0.0, 8.0), ColumnDefinitions = 
                {
                new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*")},
                new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*")}
                }
, Children = 
                {
                Placed(Themed(new Label{HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand
, FormattedText = new FormattedString{Spans = 
                {
                new Span{Text = AppResources.txtStartOn, FontSize = 10.0},
                Bound(new Span{FontSize = 10.0, FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")}, Span.TextProperty, "SyncActionStartedOn")
                }
}
}, Label.TextColorProperty, "LShuttleGray", "DMercury"), 0, 0),
                Placed(Themed(new Label{HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand
, FormattedText = new FormattedString{Spans = 
                {
                new Span{Text = AppResources.txtCompletedOn, FontSize = 10.0},
                Bound(new Span{FontSize = 10.0, FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")}, Span.TextProperty, "SyncActionCompletedOn")
                }
}
}, Label.TextColorProperty, "LShuttleGray", "DMercury"), 0, 1)
                }
}, 2, 0)
                }
}, VisualElement.BackgroundColorProperty, "LMercuryE2E2E2", "DShuttleGray");
            }

            /// <summary>
            /// Looks the key up in Application.Current.Resources at the moment of the call. An
            /// application must therefore be running when the template is loaded.
            /// </summary>
            private static object Resource(string key)
            {
                return Application.Current.Resources[key];
            }

            /// <summary>
            /// Both the light and the dark resource are read immediately. SetOnAppTheme keeps both
            /// values and switches the property whenever the app theme changes. It returns the same
            /// target so that the call can be nested.
            /// </summary>
            private static T Themed<T>(T target, BindableProperty property, string lightKey, string darkKey) where T : BindableObject
            {
                target.SetOnAppTheme<object>(property, Resource(lightKey), Resource(darkKey));
                return target;
            }

            /// <summary>
            /// The path is relative to the element's BindingContext. No mode or converter is given,
            /// so the property's default binding mode applies and bound values are shown as they
            /// are.
            /// </summary>
            private static T Bound<T>(T target, BindableProperty property, string path) where T : BindableObject
            {
                target.SetBinding(property, path);
                return target;
            }

            /// <summary>
            /// Sets the attached Grid row and column on the target. These values only affect layout
            /// once the target is a child of a Grid, as every call here is.
            /// </summary>
            private static T Placed<T>(T target, int row, int column) where T : BindableObject
            {
                Grid.SetRow(target, row);
                Grid.SetColumn(target, column);
                return target;
            }
        }
    }
}
