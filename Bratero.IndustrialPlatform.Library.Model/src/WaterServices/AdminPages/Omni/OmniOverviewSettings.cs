/*
 * Holds an overview's default-view choices as a list of entries with text, value and a selected
 * flag, plus a default-view asset id.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniOverviewSettings
    {
        public List<OmniOverviewSettingsDefaultView> OmniOverviewSettingsDefaultView { get; set; }
        public int OmniOverviewSettingsDefaultViewAssetId { get; set; }

        public OmniOverviewSettings()
        {

        }

        /// <summary>
        /// The list reference is kept, not copied, so the caller's later edits to that list appear
        /// here.
        /// </summary>
        public OmniOverviewSettings(List<OmniOverviewSettingsDefaultView> omniOverviewSettingsDefaultView, int omniOverviewSettingsDefaultViewAssetId)
        {
            this.OmniOverviewSettingsDefaultView = omniOverviewSettingsDefaultView;
            this.OmniOverviewSettingsDefaultViewAssetId = omniOverviewSettingsDefaultViewAssetId;
        }

    }

    public class OmniOverviewSettingsDefaultView
    {
        public string Text { get; set; }
        public int Value { get; set; }
        public bool IsSelected { get; set; }

        public OmniOverviewSettingsDefaultView()
        {

        }

        /// <summary>
        /// The key argument becomes Text; nothing here checks that only one entry in a list is
        /// selected.
        /// </summary>
        public OmniOverviewSettingsDefaultView(string key, int value, bool isSelected)
        {
            this.Text = key;
            this.Value = value;
            this.IsSelected = isSelected;
        }
    }
}
