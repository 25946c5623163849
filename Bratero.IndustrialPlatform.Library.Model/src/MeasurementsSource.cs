/*
 * Pairs a short source id with a name; the parameterless constructor leaves the id at zero and the
 * name null.
 */
namespace Bratero.IndustrialPlatform.Library.Model
{
    public class MeasurementsSource
    {
        //Constructors
        public MeasurementsSource()
        {
        }

        public MeasurementsSource(short sourceId, string sourceName)
        {
            SourceId = sourceId;
            SourceName = sourceName;
        }

        public short SourceId { get; set; }
        public string SourceName { get; set; }
    }
}
