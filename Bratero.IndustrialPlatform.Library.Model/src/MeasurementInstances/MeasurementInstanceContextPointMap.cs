/*
 * Pairs a From side and a To side, each a measurement instance on a context point, with type,
 * sub-type, Stui and instance details, plus origin, source application and an end time. Nine
 * constructors fill different subsets of these properties. Any property a constructor leaves out
 * keeps its default: 0 for numbers, null for strings and DateTime.MinValue for EndOn. Several
 * overloads begin with long parameters of different meaning, so callers must pick the one whose
 * positional order matches their arguments.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceContextPointMap
    {
        public long FromContextPointId { get; set; }
        public int FromTypeId { get; set; }
        public int FromSubTypeId { get; set; }
        public long ToContextPointId { get; set; }
        public int ToTypeId { get; set; }
        public int ToSubTypeId { get; set; }
        public long FromMeasurementInstanceId { get; set; }
        public long FromMeasurementId { get; set; }
        public short FromStuiTypeId { get; set; }
        public int FromStuiId { get; set; }
        public string FromIncomingInstance { get; set; }
        public short FromInstanceId { get; set; }
        public string FromDisplayName { get; set; }
        /// <summary>
        /// Only the nine-argument constructor assigns this.
        /// </summary>
        public short FromSourceId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
        public long ToMeasurementId { get; set; }
        public short ToStuiTypeId { get; set; }
        public int ToStuiId { get; set; }
        public short ToinstanceId { get; set; }
        /// <summary>
        /// Only the To-side overload ending in originType and the twenty-argument overload assign
        /// this. It is 0 otherwise.
        /// </summary>
        public short OriginType { get; set; }
        /// <summary>
        /// Only the twenty-argument constructor assigns this.
        /// </summary>
        public int SourceApplication { get; set; }
        /// <summary>
        /// Only the eighteen- and twenty-argument constructors assign this. It holds
        /// DateTime.MinValue otherwise.
        /// </summary>
        public DateTime EndOn { get; set; }
        /// <summary>
        /// Leaves every property at its default, for object initializers or serializers that set
        /// properties afterwards.
        /// </summary>
        public MeasurementInstanceContextPointMap() { }
        /// <summary>
        /// Fills both sides, including Stui, instance and display details, plus EndOn. It leaves
        /// FromSourceId, ToinstanceId, OriginType and SourceApplication at 0.
        /// toMeasurementInstanceId comes after the From display arguments, not next to the To ids.
        /// </summary>
        public MeasurementInstanceContextPointMap(long fromContextPointId,
                                                int fromTypeId,
                                                int fromSubTypeId,
                                                long toContextPointId,
                                                int toTypeId,
                                                int toSubTypeId,
                                                long fromMeasurementInstanceId,
                                                long fromMeasurementId,
                                                short fromStuiTypeId,
                                                int fromStuiId,
                                                long toMeasurementId,
                                                short toStuiTypeId,
                                                int toStuiId,
                                                string fromIncomingInstance,
                                                short fromInstanceId,
                                                string fromDisplayName,
                                                long toMeasurementInstanceId,
                                                DateTime endOn)
        {
            FromContextPointId = fromContextPointId;
            FromTypeId = fromTypeId;
            FromSubTypeId = fromSubTypeId;
            ToContextPointId = toContextPointId;
            ToTypeId = toTypeId;
            ToSubTypeId = toSubTypeId;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            FromMeasurementId = fromMeasurementId;
            FromStuiTypeId = fromStuiTypeId;
            FromStuiId = fromStuiId;
            ToMeasurementId = toMeasurementId;
            ToStuiTypeId = toStuiTypeId;
            ToStuiId = toStuiId;
            FromIncomingInstance = fromIncomingInstance;
            FromInstanceId = fromInstanceId;
            FromDisplayName = fromDisplayName;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            EndOn = endOn;
        }

        /// <summary>
        /// Sets only the context point, type and sub-type ids of both sides and the two measurement
        /// instance ids. Measurement, Stui, instance and display fields stay 0 or null, and EndOn
        /// stays DateTime.MinValue.
        /// </summary>
        public MeasurementInstanceContextPointMap(long fromContextPointId, int fromTypeId, int fromSubTypeId, long toContextPointId, int toTypeId, int toSubTypeId, long fromMeasurementInstanceId, long toMeasurementInstanceId)
        {
            FromContextPointId = fromContextPointId;
            FromTypeId = fromTypeId;
            FromSubTypeId = fromSubTypeId;
            ToContextPointId = toContextPointId;
            ToTypeId = toTypeId;
            ToSubTypeId = toSubTypeId;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
        }

        /// <summary>
        /// Fills only the From side, including FromSourceId, which no other constructor sets. Every
        /// To property, FromTypeId, FromSubTypeId, OriginType and EndOn stay at their defaults.
        /// </summary>
        public MeasurementInstanceContextPointMap(long fromMeasurementInstanceId, short fromInstanceId, string fromDisplayName, string fromIncomingInstance, int fromStuiId, short fromStuiTypeId, long fromMeasurementId, short fromSourceId, long fromContextPointId)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            FromInstanceId = fromInstanceId;
            FromDisplayName = fromDisplayName;
            FromIncomingInstance = fromIncomingInstance;
            FromStuiId = fromStuiId;
            FromStuiTypeId = fromStuiTypeId;
            FromMeasurementId = fromMeasurementId;
            FromSourceId = fromSourceId;
            FromContextPointId = fromContextPointId;
        }

        /// <summary>
        /// Sets the From instance with its context point, type and sub-type, plus the To instance
        /// id. ToContextPointId and all measurement and Stui fields stay at defaults. Its first two
        /// arguments are the instance id and then the context point id, the reverse of the
        /// eight-argument overload that starts with fromContextPointId.
        /// </summary>
        public MeasurementInstanceContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, int fromTypeId, int fromSubTypeId, long toMeasurementInstanceId)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            FromContextPointId = fromContextPointId;
            FromTypeId = fromTypeId;
            FromSubTypeId = fromSubTypeId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
        }

        /// <summary>
        /// Sets the To side's context point, measurement and Stui ids along with both instance ids.
        /// The incomingInstance argument is stored in FromIncomingInstance, not in a To property,
        /// and OriginType stays 0.
        /// </summary>
        public MeasurementInstanceContextPointMap(long toContextPointId, long fromMeasurementInstanceId, long toMeasurementInstanceId, long toMeasurementId, short toStuiTypeId, int toStuiId, string incomingInstance)
        {
            ToContextPointId = toContextPointId;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            ToMeasurementId = toMeasurementId;
            ToStuiTypeId = toStuiTypeId;
            ToStuiId = toStuiId;
            FromIncomingInstance = incomingInstance;
        }

        /// <summary>
        /// Makes the same assignments as the seven-argument To-side overload and also stores
        /// OriginType from the last argument.
        /// </summary>
        public MeasurementInstanceContextPointMap(long toContextPointId, long fromMeasurementInstanceId, long toMeasurementInstanceId, long toMeasurementId, short toStuiTypeId, int toStuiId, string incomingInstance, short originType)
        {
            ToContextPointId = toContextPointId;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            ToMeasurementId = toMeasurementId;
            ToStuiTypeId = toStuiTypeId;
            ToStuiId = toStuiId;
            FromIncomingInstance = incomingInstance;
            OriginType = originType;
        }

        /// <summary>
        /// Makes the same assignments as the eighteen-argument overload, with originType and
        /// sourceApplication inserted before endOn. Only FromSourceId and ToinstanceId stay 0.
        /// </summary>
        public MeasurementInstanceContextPointMap(long fromContextPointId,
                                                int fromTypeId,
                                                int fromSubTypeId,
                                                long toContextPointId,
                                                int toTypeId,
                                                int toSubTypeId,
                                                long fromMeasurementInstanceId,
                                                long fromMeasurementId,
                                                short fromStuiTypeId,
                                                int fromStuiId,
                                                long toMeasurementId,
                                                short toStuiTypeId,
                                                int toStuiId,
                                                string fromIncomingInstance,
                                                short fromInstanceId,
                                                string fromDisplayName,
                                                long toMeasurementInstanceId,
                                                short originType,
                                                int sourceApplication,
                                                DateTime endOn)
        {
            FromContextPointId = fromContextPointId;
            FromTypeId = fromTypeId;
            FromSubTypeId = fromSubTypeId;
            ToContextPointId = toContextPointId;
            ToTypeId = toTypeId;
            ToSubTypeId = toSubTypeId;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            FromMeasurementId = fromMeasurementId;
            FromStuiTypeId = fromStuiTypeId;
            FromStuiId = fromStuiId;
            ToMeasurementId = toMeasurementId;
            ToStuiTypeId = toStuiTypeId;
            ToStuiId = toStuiId;
            FromIncomingInstance = fromIncomingInstance;
            FromInstanceId = fromInstanceId;
            FromDisplayName = fromDisplayName;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            OriginType = originType;
            SourceApplication = sourceApplication;
            EndOn = endOn;
        }

        /// <summary>
        /// Works like the five-argument From overload but also sets ToMeasurementId and
        /// ToinstanceId; it is the only constructor that fills ToinstanceId. ToContextPointId and
        /// the Stui fields stay at defaults.
        /// </summary>
        public MeasurementInstanceContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, int fromTypeId, int fromSubTypeId, long toMeasurementInstanceId, long toMeasurementId, short toInstanceId)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            FromContextPointId = fromContextPointId;
            FromTypeId = fromTypeId;
            FromSubTypeId = fromSubTypeId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            ToMeasurementId = toMeasurementId;
            ToinstanceId = toInstanceId;
        }
    }
}
