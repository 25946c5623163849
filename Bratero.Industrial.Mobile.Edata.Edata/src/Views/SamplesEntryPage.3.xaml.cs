/*
 * Part of a MAUI content page that holds three private references and a nested private class whose
 * inner class has only an empty constructor.
 */
using AppCoreLibrary;
using Prism.Events;
using Bratero.CorePlatform.Library.Entity;
using Bratero.Industrial.Mobile.Edata.Edata.Events;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModels;
using Bratero.Industrial.Mobile.Edata.Edata.Logging;
using Microsoft.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class SamplesEntryPage : ContentPage
{
    #region Properties
    private IPublishAwarder publishAwarder;
    /// <summary>
    /// With no access modifier, this field and the next are private, like the one above.
    /// </summary>
    IIndustrialAppEventAggregator industrialAppEventAggregator;
    ILoggerManager loggerManager;
    #endregion

    private sealed class Scope
    {
        internal sealed class InnerScope
        {
            public InnerScope()
            {
            }
        }
    }
}
