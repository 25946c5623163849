using System;
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The template loaders and event handlers that the code-built PendingActionsPage
    /// (PendingActionsPage.xaml.cs) names, in the shape XamlC gives them. A pending row is PendingRowTemplate
    /// (PendingActionsPage.PendingRow, with its cancel tap), a completed row CompletedRowTemplate
    /// (PendingActionsPage.CompletedRow), a cancelled row LoadCancelledRowTemplate (PendingActionsPage.CancelledRow);
    /// even rows take the plain page colour.
    /// </summary>
    public partial class PendingActionsPage : ContentPage
    {
        private sealed partial class PendingRowTemplate
        {
            internal object[] parentValues;
            internal PendingActionsPage root;
        }

        private abstract class SyncTemplateLoader
        {
            internal object[] parentValues;
            internal PendingActionsPage root;
            protected virtual bool IsEven => false;
            protected virtual View LoadRow() => LoadCancelledRowTemplate();

            internal object LoadDataTemplate()
            {
                View row = LoadRow();
                if (IsEven)
                {
                    row.SetAppThemeColor(VisualElement.BackgroundColorProperty, ResourceColor("LWhite"), ResourceColor("DBlack232323"));
                }
                return row;
            }
        }

        private abstract class PendingSyncLoader : SyncTemplateLoader
        {
            protected override View LoadRow()
            {
                // The row's cancel tap finds the page by its x:Name "SyncActionsListPage".
                if (NameScope.GetNameScope(root) == null)
                {
                    var scope = new NameScope();
                    NameScope.SetNameScope(root, scope);
                    ((INameScope)scope).RegisterName("SyncActionsListPage", root);
                }
                return (View)new PendingRowTemplate { parentValues = parentValues, root = root }.LoadDataTemplate();
            }
        }

        private abstract class CompletedSyncLoader : SyncTemplateLoader
        {
            protected override View LoadRow() => (View)new CompletedRowTemplate().LoadDataTemplate();
        }

        private sealed class UnevenPendingSyncTemplateLoader : PendingSyncLoader { }
        private sealed class EvenPendingSyncTemplateLoader : PendingSyncLoader { protected override bool IsEven => true; }
        private sealed class UnevenCompletedSyncTemplateLoader : CompletedSyncLoader { }
        private sealed class EvenCompletedSyncTemplateLoader : CompletedSyncLoader { protected override bool IsEven => true; }
        private sealed class UnevenCancelledSyncTemplateLoader : SyncTemplateLoader { }
        private sealed class EvenCancelledSyncTemplateLoader : SyncTemplateLoader { protected override bool IsEven => true; }

        /// <summary> One log line: its time and text. </summary>
        private sealed class EdataLogDataTemplateLoader
        {
            internal object[] parentValues;
            internal PendingActionsPage root;

            internal object LoadDataTemplate()
            {
                var label = new Label { FontSize = 12d, Margin = new Thickness(14, 4, 14, 4) };
                label.SetBinding(Label.TextProperty, new Binding("Hour"));
                label.SetAppThemeColor(Label.TextColorProperty, ResourceColor("LShuttleGray"), ResourceColor("DMercury"));
                return label;
            }
        }

        private void SyncActionsListPage_BindingContextChanged(object sender, EventArgs e)
        {
            // The log tree and the three lists take the page's view model.
            if (BindingContext is PendingActionsPageViewModel && treeView != null)
            {
                treeView.BindingContext = BindingContext;
            }
        }

        private void SyncActionsListPage_Appearing(object sender, EventArgs e)
        {
            // Each visit opens on the Pending tab.
            if (lstPendingSyncActions != null && lstPendingSyncActions.Items.Count > 0)
            {
                lstPendingSyncActions.SelectedItem = lstPendingSyncActions.Items[0];
            }
        }
    }
}
