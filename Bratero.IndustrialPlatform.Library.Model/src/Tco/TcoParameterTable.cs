/*
 * Describes a parameter table whose rows are TcoParameterRow items. Title is read from the
 * TcoResources resource manager when ResourceKey is set, and otherwise from the stored title.
 */
using Bratero.IndustrialPlatform.Library.Model.Tco.Resources;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoParameterTable
    {
        private string mTitle { get; set; }
        public string Title
        {
            get
            {
                // While ResourceKey is non-empty, the getter ignores any value given to the Title
                // setter.
                if (string.IsNullOrEmpty(ResourceKey))
                {
                    return mTitle;
                }
                else
                {
                    return TcoResources.ResourceManager.GetString(ResourceKey);
                }
            }
            set
            {
                mTitle = value;
            }
        }

        public bool AdditionalInfoCheck { get; set; }

        public List<TcoParameterRow> TableRows { get; set; }

        public int DefaultRows { get; set; }

        public string ResourceKey { get; set; } = null;
    }
}
