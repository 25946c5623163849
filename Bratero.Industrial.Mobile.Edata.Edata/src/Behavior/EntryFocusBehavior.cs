using System;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels;

namespace Bratero.Industrial.Mobile.Edata.Edata.Behavior
{
    public class EntryFocusBehavior : Microsoft.Maui.Controls.Behavior<Microsoft.Maui.Controls.Entry>
    {
        /// <summary>
        /// The view model is read once, when the behavior is constructed, so a behavior created
        /// before the instance exists keeps whatever value it captured then.
        /// </summary>
        private SamplesEntryPageViewModel VmInstance = SamplesEntryPageViewModel.Instance;


        protected override void OnAttachedTo(Microsoft.Maui.Controls.Entry bindable)
        {
            // Subscribe to the Completed event of the Entry
            base.OnAttachedTo(bindable);
            bindable.Completed += OnEntryCompleted;
        }

        protected override void OnDetachingFrom(Microsoft.Maui.Controls.Entry bindable)
        {
            // Unsubscribe from the Completed event of the Entry
            base.OnDetachingFrom(bindable);
            bindable.Completed -= OnEntryCompleted;
        }

        private void OnEntryCompleted(object sender, EventArgs e)
        {
            // Find the next Entry element
            var currentEntry = sender as Microsoft.Maui.Controls.Entry;
            // FindNextEntry always returns null, so the Focus call below never runs and focus
            // moves only through the view model.
            var nextEntry = FindNextEntry(currentEntry);

            // Set focus to the next Entry element
            nextEntry?.Focus();
        }

        private Microsoft.Maui.Controls.Entry FindNextEntry(Microsoft.Maui.Controls.Entry currentEntry)
        {
            // The current entry's AutomationId is the key the view model uses to pick the next
            // field, so each entry needs a distinct AutomationId.
            VmInstance.FocusNextEntryForIOS(currentEntry.AutomationId);
            return null;
        }
    }
}
