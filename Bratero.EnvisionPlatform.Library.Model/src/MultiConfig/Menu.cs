/*
 * Describes menus read from JSON. Menu holds MenuConfig entries under the key menu, each with an
 * id, name, mtype and security value plus a list of MenuItem entries read through
 * SingleOrArrayConverter. Each MenuItem carries menuid and itemid strings and an optional
 * MenuList, whose listitem values are a plain string array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Menu
    {
        [JsonProperty("menu")]
        public List<MenuConfig> MenuConfig { get; set; }
    }

    public class MenuConfig
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The key mtype maps to mType; key casing is fixed by the attribute, not by the C# name.
        /// </summary>
        [JsonProperty("mtype")]
        public string mType { get; set; }

        [JsonProperty("security")]
        public string security { get; set; }

        [JsonProperty("item")]
        [JsonConverter(typeof(SingleOrArrayConverter<MenuItem>))]
        public List<MenuItem> item { get; set; }
    }

    public class MenuItem
    {
        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("var")]
        public string var { get; set; }

        [JsonProperty("prompt")]
        public string prompt { get; set; }

        [JsonProperty("menuid")]
        public string menuid { get; set; }

        [JsonProperty("itemid")]
        public string itemid { get; set; }

        [JsonProperty("list")]
        public MenuList list { get; set; }

    }

    public class MenuList
    {
        [JsonProperty("itemid")]
        public string itemid { get; set; }

        [JsonProperty("listid")]
        public string listid { get; set; }

        [JsonProperty("listitem")]
        public string[] listitem { get; set; }
    }

 }
