/*
 * Describes one context point to set up: its category, sub-type id, whether it is required, and
 * its display label. When ResourceKey is set, the label comes from a resource lookup by that key.
 * Otherwise the label is the text stored through the setter.
 */
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Tco.Resources;
using System.ComponentModel;
using System.Text;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoContextPointSetup
    {
        private string mContextPointLabel;
        private string mResourceKey;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public TcoContextPointCategoryId ContextPointCategory { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public string ContextPointLabel
        {
            get
            {
                // When a key is set, the resource text replaces the stored label entirely.
                // ResourceManager.GetString returns null when the key is not found.
                if (string.IsNullOrEmpty(this.ResourceKey))
                {
                    return this.mContextPointLabel;
                }
                else
                {
                    return TcoResources.ResourceManager.GetString(this.ResourceKey);
                }
            }
            set
            {
                // Compares against the stored field, not the getter. With a ResourceKey set,
                // assigning a label still raises the event even though the getter's result stays
                // the same.
                if (this.mContextPointLabel != value)
                {
                    this.mContextPointLabel = value;
                    this.OnPropertyChanged("ContextPointLabel");
                }
            }
        }

        public string ResourceKey
        {
            get => this.mResourceKey;
            set
            {
                if (this.mResourceKey != value)
                {
                    this.mResourceKey = value;
                    this.OnPropertyChanged("ResourceKey");
                }
            }
        }

        public bool Required { get; set; }

        /// <summary>
        /// The label is stored before the key, but the getter reads both fresh on each call, so
        /// this order does not change the returned label.
        /// </summary>
        public TcoContextPointSetup(TcoContextPointCategoryId contextPointCategory, int contextPointSubTypeId, string contextPointLabel, bool required, string resourceKey)
        {
            this.ContextPointCategory = contextPointCategory;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ContextPointLabel = contextPointLabel;
            this.Required = required;
            this.ResourceKey = resourceKey;
        }
    }
}
