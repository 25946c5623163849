/*
 * Holds one measurement instance as a plain mutable record. It carries the instance's own id, the
 * context point it belongs to, the measurement and stui it points at, display and lookup names, a
 * source id, and two enum values for origin type and source application. No member reads another,
 * so there is no shared logic. Each constructor copies the subset of values its caller supplies,
 * and every property it skips keeps its type default: 0, null, false, or the enum's zero value.
 * Many overloads share a parameter count, so the static types of the arguments decide which one
 * the compiler binds.
 */
using System;
using Bratero.CorePlatform.Library.Base.Measurement;

namespace Bratero.CorePlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// Every property has a public setter, so an object built by a narrow constructor can be filled
    /// in afterwards. No constructor here sets CreatedBy, so it stays 0 until it is assigned
    /// directly.
    /// </summary>
    public class MeasurementInstanceEntity
    {
        /// <summary>
        /// Get or set the value measurement instance identifier
        /// </summary>
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Get or set the value context point identifier
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Get or set the value measurement source
        /// </summary>
        public string MeasurementSource { get; set; }

        /// <summary>
        /// Get or set the value stui type identifier
        /// </summary>
        public short StuiTypeId { get; set; }

        /// <summary>
        /// Get or set the value stui identifier
        /// </summary>
        public int StuiId { get; set; }

        /// <summary>
        /// Get or set the value stui
        /// </summary>
        public string StuiName { get; set; }
        /// <summary>
        /// Get or set the value for incoming instance
        /// </summary>
        public string IncomingInstance { get; set; }

        /// <summary>
        /// Get or set the value for instance identifier
        /// </summary>
        public short InstanceId { get; set; }

        /// <summary>
        /// Get or set the value for display name
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Get or set the value measurement identifier
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Get or set the value measurement Name
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Get or set the value context point type identifier
        /// </summary>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// Get or set the value context point sub type identifier
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Get or set the value measurement instance source identifier
        /// </summary>
        public int SourceId { get; set; }

        /// <summary>
        /// Get or set the value current user identifier
        /// </summary>
        public long CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets Context Point Name
        /// </summary>
        public string ContextPointName { get; set; }

        /// <summary>
        /// Gets or sets Context Point SubType Name
        /// </summary>
        public string ContextPointSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets Is 3D Visible
        /// </summary>
        public bool Is3DVisible { get; set; }

        /// <summary>
        /// Get or Sets Origin Type
        /// </summary>
        public OriginType OriginType { get; set; }

        /// <summary>
        /// Source Application 
        /// </summary>
        public SourceApplication SourceApplication { get; set; }

        /// <summary>
        /// Leaves all ids at 0, all strings null, Is3DVisible false and both enums at their zero
        /// value. Callers that set properties one by one need this form.
        /// </summary>
        public MeasurementInstanceEntity() { }

        /// <summary>
        /// Delegates to the next overload, passing string.Empty as measurementName. MeasurementName
        /// therefore ends up as an empty string rather than null, unlike overloads that simply skip
        /// it. The context point type, subtype, names, SourceId and both enums keep their defaults.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName)
            : this(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, string.Empty, stuiTypeId, stuiId, instanceId, displayName)
        {
        }

        /// <summary>
        /// Takes measurementName sixth, right after measurementId. Two other ten-parameter
        /// overloads put a string or a bool last instead, so the type at position six and the type
        /// of the final argument select among the three.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
        }

        /// <summary>
        /// Same values as the nine-parameter form, plus ContextPointTypeId and
        /// ContextPointSubTypeId. MeasurementName is left null here, whereas the chained overload
        /// stores an empty string.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName, int contextPointTypeId, int contextPointSubTypeId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Leaves MeasurementInstanceId and InstanceId at 0 and MeasurementSource null. The
        /// parameter order differs from most overloads: context point fields come first, and stuiId
        /// comes before stuiTypeId.
        /// </summary>
        public MeasurementInstanceEntity(long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long measurementId, string displayName, string incomingInstance, int stuiId, short stuiTypeId)
        {
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            IncomingInstance = incomingInstance;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
        }

        /// <summary>
        /// Stores the same values as the overload that takes measurementName sixth, but here
        /// measurementName comes last, directly after displayName. Both are strings, so swapping
        /// the two arguments compiles and swaps the stored DisplayName and MeasurementName.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName, string measurementName)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
        }

        /// <summary>
        /// Sets the context point, measurement, stui and instance ids plus IncomingInstance.
        /// MeasurementInstanceId stays 0, and DisplayName, MeasurementSource and every name field
        /// stay null.
        /// </summary>
        public MeasurementInstanceEntity(long contextPointId, long measurementId, short stuiTypeId, int stuiId, string incomingInstance, short instanceId)
        {
            ContextPointId = contextPointId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            IncomingInstance = incomingInstance;
            InstanceId = instanceId;
        }

        /// <summary>
        /// Combines the measurementName-last form with ContextPointTypeId and
        /// ContextPointSubTypeId. StuiName, SourceId and both enums keep their defaults.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Sets only the key. Every other property keeps its default, so names, ids and enums read
        /// from such an object are placeholders, not loaded data.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId)
        {
            MeasurementInstanceId = measurementInstanceId;
        }

        /// <summary>
        /// Sets the instance id and the context point id. Everything else stays at its default.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
        }

        /// <summary>
        /// Matches the twelve-parameter form with context point type and subtype, but also stores
        /// StuiName, taken right after stuiId.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Adds ContextPointName, taken third right after contextPointId. The following overload
        /// instead takes contextPointName near the end, next to contextPointSubTypeName.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string contextPointName, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Also sets ContextPointSubTypeName. This overload and the next one differ only by the
        /// trailing originType and sourceApplication.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointName = contextPointName;
            ContextPointSubTypeName = contextPointSubTypeName;
        }

        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointName = contextPointName;
            ContextPointSubTypeName = contextPointSubTypeName;
            // An enum cast never checks that the number names a defined member. For example,
            // originType 99 is stored as (OriginType)99, and its ToString returns "99" instead of
            // a name.
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// Apart from the object-initializer path, this is the one constructor that sets
        /// Is3DVisible; every other constructor leaves it false.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName, bool is3DVisible)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            Is3DVisible = is3DVisible;
        }

        /// <summary>
        /// sourceId arrives as a short and is widened to int. Convert.ToInt32 on a short can
        /// neither fail nor change the number (-5 stays -5), so it gives the same result as the
        /// plain assignment used by other overloads.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, short sourceId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            SourceId = Convert.ToInt32(sourceId);
        }

        /// <summary>
        /// Sets ContextPointTypeId but not ContextPointSubTypeId, which stays 0. sourceId,
        /// originType and sourceApplication are the last three arguments, in that order.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, int contextPointTypeId, short stuiTypeId, int stuiId, short instanceId, string displayName, short sourceId, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            SourceId = Convert.ToInt32(sourceId);
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// Like the previous form, but takes stuiName where that one took contextPointTypeId.
        /// ContextPointTypeId therefore stays 0.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, short sourceId, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            SourceId = Convert.ToInt32(sourceId);
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// sourceId sits sixth here, right after measurementSource, instead of near the end as in
        /// the overloads that call Convert.ToInt32. The implicit short-to-int widening stores the
        /// same number.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string contextPointName, string incomingInstance, string measurementSource, short sourceId, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            // Implicit widening from short; any value from -32768 to 32767 is kept exactly.
            SourceId = sourceId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// The widest form without the enums. It sets both context point names and the subtype,
        /// with sourceId fifth. OriginType and SourceApplication keep their zero values.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, short sourceId, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            SourceId = sourceId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointName = contextPointName;
            ContextPointSubTypeName = contextPointSubTypeName;
        }

        /// <summary>
        /// Sets every property except Is3DVisible and CreatedBy, adding originType and
        /// sourceApplication at the end of the previous form's list.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, short sourceId, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            SourceId = sourceId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointName = contextPointName;
            ContextPointSubTypeName = contextPointSubTypeName;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// Carries the stui name, measurement name, context point type and subtype plus both enums.
        /// It sets no context point names and leaves SourceId at 0.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            MeasurementId = measurementId;
            DisplayName = displayName;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// velrirelNumericsUnitOrSpecies, needsMeasurementContext and optionGroupId are taken but
        /// stored nowhere, and ContextPointSubTypeId stays 0.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, int contextPointTypeId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext, int? optionGroupId, short sourceId, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            ContextPointTypeId = contextPointTypeId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            StuiName = stuiName;
            InstanceId = instanceId;
            DisplayName = displayName;
            // SourceId is widened from short as in the other overloads, and the two enum casts
            // that follow are unchecked like the rest.
            SourceId = sourceId;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// The eleventh argument here is sourceApplication, typed int. The overload that takes
        /// sourceId eleventh expects a short there, so a call whose eleventh and twelfth arguments
        /// are int-typed binds here. The value then lands in SourceApplication rather than
        /// SourceId, and OriginType is not set.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, int sourceApplication, int contextPointTypeId, int contextPointSubTypeId)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            // Unchecked cast: any int, defined member or not, is stored.
            SourceApplication = (SourceApplication)sourceApplication;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Takes stuiName eleventh, after displayName. SourceId, ContextPointTypeId and
        /// ContextPointSubTypeId keep their defaults.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string stuiName, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            StuiName = stuiName;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }

        /// <summary>
        /// Sets SourceId and both enums, but no stui name and no context point type fields. To bind
        /// here instead of the sourceApplication-eleventh overload, the eleventh and twelfth
        /// arguments must be typed short. With short-typed arguments this overload is preferred,
        /// because it needs no widening.
        /// </summary>
        public MeasurementInstanceEntity(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, short sourceId, short originType, int sourceApplication)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            MeasurementSource = measurementSource;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DisplayName = displayName;
            SourceId = sourceId;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
        }
    }
}
