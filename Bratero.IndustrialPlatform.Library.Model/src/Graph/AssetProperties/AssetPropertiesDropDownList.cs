/*
 * Holds the text that identifies one dropdown, together with its options. Each option pairs an
 * integer value with a description string, and both constructors only assign the two properties.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph.AssetProperties
{
    public class AssetPropertiesDropDownList
    {
        public string DropDown { get; set; }

        public List<KeyValuePair<int,string>> ValueDescriptions { get; set; }

        public AssetPropertiesDropDownList()
        {

        }

        public AssetPropertiesDropDownList(string dropDown, List<KeyValuePair<int, string>> valueDescriptions)
        {
            DropDown = dropDown;
            ValueDescriptions = valueDescriptions;
        }
    }
}
