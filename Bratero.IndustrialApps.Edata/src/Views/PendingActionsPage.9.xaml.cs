/*
 * Builds in code the visual tree for one pending action entry: an outer grid of three rows showing
 * a bound site text, then action and mode, then created and completed values. Captions come from
 * localized resource strings, and each value comes from a bold span bound by property path to the
 * inherited binding context. Two generic helpers apply a binding or a light/dark color pair and
 * hand back the same object, which lets them wrap controls inside the nested initializers. Every
 * color key used must already be present in Application.Current.Resources when the tree is built,
 * or construction fails.
 */
using System;

using Bratero.IndustrialApps.Edata.Resources;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class PendingActionsPage : ContentPage
    {
        #region Methods
        /// <summary>
        /// Each call creates a fresh set of controls, so a template built per item never shares
        /// labels between items. Binding paths are plain strings resolved against the binding
        /// context that the child controls inherit from the outer grid, so renaming a property on
        /// the bound object silently breaks the matching display.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The three Auto rows size to their content, so the entry's height is the sum of its
            // three inner grids. The theme color wraps the finished outer grid, applying the
            // background only after the initializer has built every child.
            return WithThemeColor(new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") }
                },
                Children =
                {
                    {
                        new Grid
                        {
                            // The 14 unit left padding indents the site text; the label's top
                            // margin of 8 separates it from the entry's top edge. The trailing
                            // pair after this grid places it at column 0, row 0 of the outer grid.
                            Padding = new Thickness(14, 0, 0, 0),
                            Children =
                            {
                                WithBinding(WithThemeColor(new Label
                                {
                                    Margin = new Thickness(0, 8, 0, 0),
                                    FontSize = 15,
                                    HorizontalOptions = LayoutOptions.StartAndExpand,
                                    VerticalOptions = LayoutOptions.FillAndExpand
                                }, Label.TextColorProperty, "BlueDark", "DMercury"), Label.TextProperty, "SiteDisplayText")
                            }
                        },
                        0, 0
                    },
                    {
                        new Grid
                        {
                            // Placed at column 0, row 1 of the outer grid, since the two numbers
                            // after each child are column then row. The two 0.5* columns split the
                            // width evenly, so action sits in the left half and mode in the right
                            // half.
                            Padding = new Thickness(14, 0, 0, 0),
                            ColumnDefinitions =
                            {
                                new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*") },
                                new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*") }
                            },
                            Children =
                            {
                                {
                                    WithThemeColor(new Label
                                    {
                                        FormattedText = new FormattedString
                                        {
                                            Spans =
                                            {
                                                new Span
                                                {
                                                    // The caption span is plain text at size 10; the
                                                    // following span is bold and takes its text from
                                                    // SyncAction, so the two read as one line of caption
                                                    // then value.
                                                    Text = AppResources.txtAction,
                                                    FontSize = 10
                                                },
                                                WithBinding(new Span
                                                {
                                                    FontSize = 10,
                                                    FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")
                                                }, Span.TextProperty, "SyncAction")
                                            }
                                        },
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        VerticalOptions = LayoutOptions.CenterAndExpand
                                    }, Label.TextColorProperty, "LShuttleGray", "DMercury"),
                                    0, 0
                                },
                                {
                                    WithThemeColor(new Label
                                    {
                                        FormattedText = new FormattedString
                                        {
                                            Spans =
                                            {
                                                new Span
                                                {
                                                    // Same caption and bound value pattern as the action
                                                    // label, but bound to SyncMode and placed in column
                                                    // 1 of this row.
                                                    Text = AppResources.txtMode,
                                                    FontSize = 10
                                                },
                                                WithBinding(new Span
                                                {
                                                    FontSize = 10,
                                                    FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")
                                                }, Span.TextProperty, "SyncMode")
                                            }
                                        },
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        VerticalOptions = LayoutOptions.CenterAndExpand
                                    }, Label.TextColorProperty, "LShuttleGray", "DMercury"),
                                    1, 0
                                }
                            }
                        },
                        0, 1
                    },
                    {
                        new Grid
                        {
                            // Unlike the two rows above it, this grid uses Margin rather than
                            // Padding; the left 14 keeps its indent aligned with the other rows
                            // and the bottom 8 leaves space below the whole entry. It sits at
                            // column 0, row 2.
                            Margin = new Thickness(14, 0, 0, 8),
                            ColumnDefinitions =
                            {
                                new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*") },
                                new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*") }
                            },
                            Children =
                            {
                                {
                                    WithThemeColor(new Label
                                    {
                                        FormattedText = new FormattedString
                                        {
                                            Spans =
                                            {
                                                new Span
                                                {
                                                    // CreatedOn is bound with no converter or string
                                                    // format, so the value appears as the binding
                                                    // produces it.
                                                    Text = AppResources.txtCreated,
                                                    FontSize = 10
                                                },
                                                WithBinding(new Span
                                                {
                                                    FontSize = 10,
                                                    FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")
                                                }, Span.TextProperty, "CreatedOn")
                                            }
                                        },
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        VerticalOptions = LayoutOptions.CenterAndExpand
                                    }, Label.TextColorProperty, "LShuttleGray", "DMercury"),
                                    0, 0
                                },
                                {
                                    WithThemeColor(new Label
                                    {
                                        FormattedText = new FormattedString
                                        {
                                            Spans =
                                            {
                                                new Span
                                                {
                                                    // This caption is paired with the
                                                    // SyncActionCompletedOn path and sits in the right
                                                    // column beside the created value.
                                                    Text = AppResources.txtCancelledOn,
                                                    FontSize = 10
                                                },
                                                WithBinding(new Span
                                                {
                                                    FontSize = 10,
                                                    FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold")
                                                }, Span.TextProperty, "SyncActionCompletedOn")
                                            }
                                        },
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        VerticalOptions = LayoutOptions.CenterAndExpand
                                    }, Label.TextColorProperty, "LShuttleGray", "DMercury"),
                                    1, 0
                                }
                            }
                        },
                        0, 2
                    }
                }
            }, VisualElement.BackgroundColorProperty, "LWhite", "DBlack232323");
        }

        /// <summary>
        /// SetBinding with only a path creates a binding using the property's default mode and no
        /// converter. Returning the same instance lets the call wrap an object inside a collection
        /// or object initializer; the BindableObject constraint covers both Label and Span.
        /// </summary>
        private static T WithBinding<T>(T target, BindableProperty property, string path) where T : BindableObject
        {
            target.SetBinding(property, path);
            return target;
        }

        /// <summary>
        /// Both colors are looked up by key in the application resource dictionary and cast to
        /// Color, so a missing key or a value that is not a Color throws while the tree is being
        /// built, and a null Application.Current fails too. For example, the outer grid gets the
        /// color stored under LWhite in the light theme and the one under DBlack232323 in the dark
        /// theme.
        /// </summary>
        private static T WithThemeColor<T>(T target, BindableProperty property, string lightKey, string darkKey) where T : BindableObject
        {
            // The two colors are read once at build time and passed as values, so SetAppThemeColor
            // switches between them when the app theme changes, but a later replacement of either
            // resource entry does not reach controls already built.
            target.SetAppThemeColor(property,
                (Color)Application.Current.Resources[lightKey],
                (Color)Application.Current.Resources[darkKey]);
            return target;
        }
        #endregion
    }
}
