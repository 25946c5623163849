/*
 * Wraps an OipParameterEntryEntity and an OipStui; this Stui is a separate property from the
 * entity's own Stui.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipParameterEntry
    {
        public OipParameterEntryEntity DbParameterEntry { get; set; }
        public OipStui Stui { get; set; }

        public OipParameterEntry() { }
    }
}
