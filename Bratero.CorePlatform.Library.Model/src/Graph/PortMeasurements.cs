/*
 * Describes one measurement mapped between a port and a data source: measurement and instance ids,
 * Stui values, the data source tag and the two measurement instance ids, plus origin and source
 * details cast into enums. Three constructors fill different subsets, and members they skip stay
 * at their defaults.
 */
using Bratero.CorePlatform.Library.Base.Measurement;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class PortMeasurements
    {
        public PortMeasurements()
        { }

        /// <summary>
        /// Base form for the source-details overload; it sets the eight shared values and leaves
        /// origin, source and port subtype at their defaults.
        /// </summary>
        public PortMeasurements(long measurementId, short instanceId, short datasourceMsrInstanceId, short stuiTypeId, int stuiId, 
            string datasourceMsrTag, long portMeasurementInstanceId, long datasourceMeasurementInstanceId)
        {
            MeasurementId = measurementId;
            InstanceId = instanceId; 
            DatasourceMsrInstanceId = datasourceMsrInstanceId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            DatasourceMsrTag = datasourceMsrTag;
            PortMeasurementInstanceId = portMeasurementInstanceId;
            DatasourceMeasurementInstanceId = datasourceMeasurementInstanceId;
        }


        /// <summary>
        /// Here the data source measurement instance id comes before the port one, the reverse of
        /// the base form; the call passes them back in the base form's order, so each still lands
        /// in its same-named property.
        /// </summary>
        public PortMeasurements(long measurementId, short instanceId, short datasourceMsrInstanceId, short stuiTypeId, int stuiId,
            string datasourceMsrTag, long datasourceMeasurementInstanceId, long portMeasurementInstanceId, short originType, int sourceApplication, short sourceId, string sourceName) :
            this(measurementId, instanceId, datasourceMsrInstanceId, stuiTypeId, stuiId, datasourceMsrTag, portMeasurementInstanceId, datasourceMeasurementInstanceId)
        {
            // These are plain casts, so a number with no matching member is stored unchanged, e.g.
            // sourceId 99 becomes (MeasurementSource)99.
            OriginType =(OriginType) originType;
            SourceApplication = (SourceApplication)sourceApplication;
            SourceId = (MeasurementSource)sourceId;
            SourceName = sourceName;
        }

        /// <summary>
        /// Repeats the eight assignments instead of chaining, then adds the port context point
        /// subtype id; origin and source fields keep their defaults.
        /// </summary>
        public PortMeasurements(long measurementId, short instanceId, short datasourceMsrInstanceId, short stuiTypeId, int stuiId,
            string datasourceMsrTag, long portMeasurementInstanceId, long datasourceMeasurementInstanceId, int portContextPointSubTypeId)
        {
            MeasurementId = measurementId;
            InstanceId = instanceId;
            DatasourceMsrInstanceId = datasourceMsrInstanceId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            DatasourceMsrTag = datasourceMsrTag;
            PortMeasurementInstanceId = portMeasurementInstanceId;
            DatasourceMeasurementInstanceId = datasourceMeasurementInstanceId;
            PortContextPointSubTypeId = portContextPointSubTypeId;
        }

        public long MeasurementId { get; set; }
        public short InstanceId { get; set; }
        public short StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public short DatasourceMsrInstanceId { get; set; }
        public string DatasourceMsrTag { get; set; }
        public long PortMeasurementInstanceId { get; set; }
        public long DatasourceMeasurementInstanceId { get; set; }
        public OriginType OriginType { get; set; }
        public SourceApplication SourceApplication { get; set; }

        public MeasurementSource SourceId { get; set; }

        public string SourceName { get; set; }

        public int PortContextPointSubTypeId { get; set; }

    }
}
