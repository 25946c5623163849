/*
 * Names a reading source for one parameter entry, keyed by a short SourceId, with an enabled flag
 * and a resource name.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipReadingSource
    {
        public short SourceId { get; set; }
        public bool IsEnabled { get; set; }
        public string SourceName { get; set; }
        public string ResourceName { get; set; }
        public int ParameterEntryId { get; set; }

        public OipReadingSource() { }
    }
}
