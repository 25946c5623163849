/*
 * Holds a Stui's nullable id, default name, resource key and its OipStuiType.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipStui
    {
        public int? StuiId { get; set; }
        public string StuiDefaultName { get; set; }
        public string ResourceKey { get; set; }
        public OipStuiType StuiType { get; set; }

        public OipStui() { }
    }
}
