/*
 * Model of a graph context point that adds mapping and read/write flags, an Rssi value pair, child
 * points and measurement lists on top of ContextPointEntity, and exposes the entity's fields
 * through IContextPoint. Most constructors chain through `this(...)` down to a few entity
 * constructors, then set the one or two extra properties that their own parameters carry. The
 * explicit interface members at the end read and write the inherited entity properties, so a
 * caller holding an IContextPoint and one holding a ContextPoint see the same values. Children
 * goes through GraphContextPointJsonConverter when Json.NET handles it.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using Newtonsoft.Json;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Converters;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ContextPoint : ContextPointEntity, IContextPoint
    {
        /// <summary>
        /// Only the constructor taking a canReadWrite parameter, or the setter, can make this true;
        /// every other chain passes false or leaves the default.
        /// </summary>
        public bool CanReadWrite { get; set; }
        /// <summary>
        /// The int overloads treat any nonzero value as mapped (0 → false, 1 or -1 → true); the
        /// bool overload copies its argument as given.
        /// </summary>
        public bool IsMapped { get; set; }
        /// <summary>
        /// No constructor sets either Rssi member, so the value reads null and the id reads 0 until
        /// assigned.
        /// </summary>
        public double? RssiMeasureValue { get; set; }
        public long RssiMeasureId { get; set; }

        /// <summary>
        /// Json.NET hands this property to GraphContextPointJsonConverter; the elements are typed
        /// as the IContextPoint interface, which the default serializer has no concrete type for
        /// when reading. No constructor initializes it, so it stays null until assigned, unlike the
        /// two measurement lists.
        /// </summary>
        [JsonConverter(typeof(GraphContextPointJsonConverter))]
        public List<IContextPoint> Children { get; set; } //to store child context points

        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check; the setter swaps
        /// the reference, so assigning null makes the getter return null.
        /// </summary>
        List<MeasurementInstance> mMeasurementInstances = new List<MeasurementInstance>();

        public List<MeasurementInstance> MeasurementInstances
        {
            get { return mMeasurementInstances; }
            set { mMeasurementInstances = value; }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so the overloads that take one
        /// measurementInstanceId replace this empty list with a new one-element list after the
        /// chained constructor has run, e.g. 42 → [42].
        /// </summary>
        List<long> mMeasurementInstanceIds = new List<long>();
        public List<long> MeasurementInstanceIds
        {
            get { return mMeasurementInstanceIds; }
            set { mMeasurementInstanceIds = value; }
        }

        /// <summary>
        /// Json.NET skips this when writing and reading; only the overload that takes a
        /// contextPointSubTypeResourceName, or the setter, assigns it.
        /// </summary>
        [JsonIgnore]
        public string ContextPointSubTypeResourceName { get; set; }

        /// <summary>
        /// Relies on the entity's parameterless constructor; apart from the field initializers
        /// nothing is set.
        /// </summary>
        public ContextPoint()
        {
        }

        /// <summary>
        /// Sets id and name through the inherited setters after the entity's parameterless
        /// constructor.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
        }

        /// <summary>
        /// Full entity overload: source, sourceSystemCode and dataIntgExecId all go to the matching
        /// base constructor; the overload that also takes a measurementInstanceId builds on this
        /// one.
        /// </summary>
        public ContextPoint(
            long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
            string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, System.DateTime createdOn,
            System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode,
                createdOn, retiredOn, modifiedBy, modifiedOn)
        {
        }

        /// <summary>
        /// Has the same parameter count as the canReadWrite overload below; the thirteenth
        /// argument's type decides which one a call reaches (long dagId here, bool canReadWrite
        /// there). This one forwards with canReadWrite false, then converts the int flag.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, long dagId, int isMapped)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, false, dagId)
        {
            IsMapped = isMapped != 0;
        }

        /// <summary>
        /// Most chains end here; it uses the base overload that takes dagId but no source,
        /// sourceSystemCode or dataIntgExecId.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, bool canReadWrite, long dagId)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, dagId)
        {
            CanReadWrite = canReadWrite;
        }

        /// <summary>
        /// Same as the previous overload without canReadWrite, which therefore keeps its default of
        /// false.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, long dagId)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, dagId)
        {
        }

        /// <summary>
        /// Forwards with canReadWrite false and 0 as dagId.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, false, 0)
        {
        }

        /// <summary>
        /// The resource name sits between the subtype name and the source type id; it is not passed
        /// down but stored in the JSON-ignored property after the chain returns.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, string contextPointSubTypeResourceName, int contextPointSourceTypeId, string sourceIdentifier,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, false, 0)
        {
            ContextPointSubTypeResourceName = contextPointSubTypeResourceName;
        }

        /// <summary>
        /// The parameter order differs from the overloads above: type before subtype, then the
        /// dates, with source type and status after them. The call reorders them and passes null
        /// for the subtype name, false for canReadWrite and 0 for dagId. The base overload reached
        /// has no source parameter, so Source is assigned here afterwards.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn,
            int contextPointSourceTypeId, int contextPointStatusTypeId, string source, string sourceIdentifier)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, null, contextPointSourceTypeId, sourceIdentifier,
                    createdOn, retiredOn, modifiedBy, modifiedOn, false, 0)
        {
            Source = source;
        }

        /// <summary>
        /// Adds SourceSystemCode on top of the source overload; the dataIntgExecId overload builds
        /// on this one, so such a call passes through this constructor, the source overload and the
        /// canReadWrite overload before reaching the entity constructor, each adding its own field.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn,
            int contextPointSourceTypeId, int contextPointStatusTypeId, string source, string sourceSystemCode, string sourceIdentifier)
            : this(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId, createdOn, retiredOn, modifiedBy, modifiedOn,
                contextPointSourceTypeId, contextPointStatusTypeId, source, sourceIdentifier)
        {
            SourceSystemCode = sourceSystemCode;
        }

        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn,
            int contextPointSourceTypeId, int contextPointStatusTypeId, string source, string sourceSystemCode,
            string sourceIdentifier, int? dataIntgExecId)
            : this(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId, createdOn, retiredOn, modifiedBy, modifiedOn,
                contextPointSourceTypeId, contextPointStatusTypeId, source, sourceSystemCode, sourceIdentifier)
        {
            DataIntgExecId = dataIntgExecId;
        }

        /// <summary>
        /// Same arguments as the full entity overload plus one measurementInstanceId, which
        /// replaces the default empty id list.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
            string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, System.DateTime createdOn,
            System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, long measurementInstanceId) : this(contextPointId, contextPointName,
                contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source,
                sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
            MeasurementInstanceIds = new List<long> { measurementInstanceId };
        }

        /// <summary>
        /// Another base overload with its own order (type, subtype, subtype name, then status); it
        /// takes no source type, source or dagId.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId,
            string contextPointSubTypeName, int contextPointStatusTypeId, System.DateTime createdOn, System.DateTime retiredOn,
            long modifiedBy, System.DateTime modifiedOn)
            : base(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointStatusTypeId, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
        }

        /// <summary>
        /// Minimal base overload; the measurementInstanceId and bool isMapped overloads below chain
        /// to it.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId)
            : base(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {
        }
        
        /// <summary>
        /// Takes no context point id and puts the ints first (type, subtype, status), then the
        /// name; ContextPointId keeps whatever the entity constructor leaves.
        /// </summary>
        public ContextPoint(int contextPointTypeId, int contextPointSubTypeId, int contextPointStatusTypeId, string contextPointName)
            : base(contextPointTypeId,contextPointSubTypeId, contextPointStatusTypeId, contextPointName)
        {
        }

        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, long measurementInstanceId)
            : this(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId) 
        {
            MeasurementInstanceIds = new List<long> { measurementInstanceId };    
        }
        
        /// <summary>
        /// The bool variant of the mapped flag, stored as given with no conversion.
        /// </summary>
        public ContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, bool isMapped)
            : this(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {
            IsMapped = isMapped;
        }
        
        /// <summary>
        /// Sets the same flags as the dagId/int isMapped overload and also seeds the id list; the
        /// measurement instance id comes first, ahead of contextPointId.
        /// </summary>
        public ContextPoint(long measurementInstanceId, long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier,
            System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, long dagId, int isMapped)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
                contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, false, dagId)
        {
            IsMapped = isMapped != 0;
            MeasurementInstanceIds = new List<long> { measurementInstanceId };
        }

        #region overriden members

        /// <summary>
        /// Explicit interface implementations are reachable only through an IContextPoint
        /// reference; each getter and setter forwards to the inherited ContextPointEntity member,
        /// so both views share one value.
        /// </summary>
        long IContextPoint.ContextPointId
        {
            get
            {
                return base.ContextPointId;
            }
            set
            {
                base.ContextPointId = value;
            }
        }

        string IContextPoint.ContextPointName
        {
            get
            {
                return base.ContextPointName;
            }
            set
            {
                base.ContextPointName = value;
            }
        }

        ContextPointType IContextPoint.ContextPointType
        {
            get
            {
                return base.ContextPointType;
            }
            set
            {
                base.ContextPointType = value;
            }
        }

        /// <summary>
        /// Through the interface this member only has a getter, so it cannot be assigned via
        /// IContextPoint; the same holds for the other PrettyName members.
        /// </summary>
        string IContextPoint.ContextPointTypePrettyName
        {
            get
            {
                return base.ContextPointTypePrettyName;
            }
        }

        int IContextPoint.ContextPointSubTypeId
        {
            get
            {
                return base.ContextPointSubTypeId;
            }
            set
            {
                base.ContextPointSubTypeId = value;
            }
        }

        string IContextPoint.ContextPointSubTypeName
        {
            get
            {
                return base.ContextPointSubTypeName;
            }
            set
            {
                base.ContextPointSubTypeName = value;
            }
        }

        ContextPointSourceType IContextPoint.ContextPointSourceType
        {
            get
            {
                return base.ContextPointSourceType;
            }
            set
            {
                base.ContextPointSourceType = value;
            }
        }

        string IContextPoint.ContextPointSourceTypePrettyName
        {
            get
            {
                return base.ContextPointSourceTypePrettyName;
            }
        }

        ContextPointStatusType IContextPoint.ContextPointStatusType
        {
            get
            {
                return base.ContextPointStatusType;
            }
            set
            {
                base.ContextPointStatusType = value;
            }
        }

        string IContextPoint.ContextPointStatusTypePrettyName
        {
            get
            {
                return base.ContextPointStatusTypePrettyName;
            }
        }

        System.DateTime IContextPoint.CreatedOn
        {
            get
            {
                return base.CreatedOn;
            }
            set
            {
                base.CreatedOn = value;
            }
        }

        System.DateTime IContextPoint.RetiredOn
        {
            get
            {
                return base.RetiredOn;
            }
            set
            {
                base.RetiredOn = value;
            }
        }

        System.DateTime IContextPoint.ModifiedOn
        {
            get
            {
                return base.ModifiedOn;
            }
            set
            {
                base.ModifiedOn = value;
            }
        }

        long IContextPoint.ModifiedBy
        {
            get
            {
                return base.ModifiedBy;
            }
            set
            {
                base.ModifiedBy = value;
            }
        }

        string IContextPoint.Source
        {
            get { return base.Source; }
            set { base.Source = value; }
        }

        string IContextPoint.SourceIdentifier
        {
            get { return base.SourceIdentifier; }
            set { base.SourceIdentifier = value; }
        }

        #endregion overriden members
    }
}
