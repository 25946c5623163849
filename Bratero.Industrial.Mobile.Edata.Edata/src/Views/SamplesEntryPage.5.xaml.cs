/*
 * Declares, inside the SamplesEntryPage content page, a private sealed partial DataModel class
 * whose only member here is an empty parameterless constructor; being private, it can be reached
 * only from code within SamplesEntryPage, and being sealed, no class can derive from it.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

using Android.Graphics.Drawables;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;

using Bratero.Industrial.Mobile.CalculationForApps.Edata.Base;
using Bratero.Industrial.Mobile.CalculationForApps.Edata.Constants;
using Bratero.Industrial.Mobile.CalculationForApps.Edata.Entity;
using Bratero.Industrial.Mobile.CalculationForApps.Edata.Operator;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModels;
using Bratero.Industrial.Mobile.Edata.EdataConstants;
using Bratero.Industrial.Mobile.Edata.EdataOperator;
using Bratero.Industrial.Mobile.Edata.EdataView.Interface;
using Bratero.Industrial.Mobile.Edata.Library.Home;
using Bratero.Industrial.Mobile.Edata.Library.Home.Base;
using Bratero.Industrial.Mobile.Edata.Library.Home.Entity;
using Bratero.Industrial.Mobile.Edata.Library.Home.EntityObjects;
using Bratero.Industrial.Mobile.Edata.Library.Home.Operator;
using Bratero.Industrial.Mobile.Edata.Library.Utilities;
using Bratero.Industrial.Mobile.Edata.Library.Utilities.EntityObjects;
using Bratero.Industrial.Mobile.Edata.Utilities.Toast;
using Bratero.Industrial.Mobile.Library.Base;
using Bratero.Industrial.Mobile.Library.Edata.Base;
using Bratero.Industrial.IndustrialPlatform.Entity;


using Prism.Commands;

using Telerik.Maui.Controls.Compatibility.Primitives;
using static Bratero.Industrial.Mobile.Edata.Library.Utilities.Constants;
using Android.Util;
using Bratero.Industrial.Mobile.Edata.Edata.Views.Custom;
using Telerik.Maui.Controls.Compatibility.Popup;
using CommunityToolkit.Maui.Converters;
using Android.Content;

public partial class SamplesEntryPage : ContentPage
{
    private sealed partial class DataModel
    {
        /// <summary>
        /// The body runs no statements, so creating a DataModel does no work beyond field
        /// initialization. Because the constructor is declared explicitly, new DataModel() keeps
        /// compiling even when another declaration of this partial class adds constructors with
        /// parameters, which would otherwise stop the compiler from supplying a default one.
        /// </summary>
        public DataModel()
        {
        }
    }
}
