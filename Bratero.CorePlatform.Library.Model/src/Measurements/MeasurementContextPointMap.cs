/*
 * Describes one mapping from a source measurement instance to a target measurement instance for
 * the model layer, adding object-shaped views on top of the flat columns kept by
 * MeasurementContextPointMapEntity. Apart from the parameterless one, each constructor either
 * forwards its flat arguments to a base constructor or chains with this(...) to one that does. The
 * forwarding ones mostly also pack the same values into two MeasurementInstanceLite wrappers, and
 * the chaining ones then attach extra pieces to those wrappers: a MeasurementLite, resource names,
 * origin and visibility values, display info or page flags. A chained body runs only after its
 * target has finished, so the wrappers already exist when those later lines dereference them.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Measurements;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using System;

namespace Bratero.CorePlatform.Library.Model.Measurements
{
    /// <summary>
    /// Inherits every persisted column from the entity base, so the base constructor overloads
    /// decide which flat fields are filled. This class adds a from wrapper and a to wrapper,
    /// display info and several flags. Constructors that reach a base overload directly are the
    /// only places the wrappers are created. Constructors that chain with this(...) never rebuild
    /// the wrappers; they only add to the ones already made.
    /// </summary>
    public class MeasurementContextPointMap : MeasurementContextPointMapEntity
    {
        /// <summary>
        /// Source side of the map, built from the from-prefixed constructor arguments. It stays
        /// null after the parameterless constructor and the two constructors that take only ids and
        /// dates. Every other constructor assigns it, including the one that takes only the from
        /// side and the one that wraps just the from instance id.
        /// </summary>
        public MeasurementInstanceLite FromMeasurementInstance { get; set; }

        /// <summary>
        /// Target side of the map, built from the to-prefixed constructor arguments. It stays null
        /// after the parameterless constructor, the two id-and-date constructors and the from-only
        /// constructor, which takes no target values at all. Code that reads ToMeasurementInstance
        /// after one of those four has to handle null.
        /// </summary>
        public MeasurementInstanceLite ToMeasurementInstance { get; set; }
        /// <summary>
        /// Additional Information about Measurement Map used to display information on UI
        /// </summary>
        public MeasurementMapAdditionalInfo MeasurementMapAdditionalInfo { get; set; }

        /// <summary>
        /// No constructor here assigns this property, so it holds the default value of its type
        /// until a caller sets it directly.
        /// </summary>
        public MeasurementMappingDeleteType MeasurementMappingDeleteType { get; set; }

        /// <summary>
        /// An int rather than a bool, so callers compare its value rather than test it as a flag.
        /// Only the two constructors that take isLast6MonthActive and modelNumber, plus the widest
        /// constructor at the end of the class, set it; after every other constructor it is zero.
        /// </summary>
        public int IsLast6MonthActive { get; set; }
        /// <summary>
        /// Never set by any constructor, so it starts as false and is changed only through the
        /// setter.
        /// </summary>
        public bool IsSelectedMeasurement { get; set; }
        /// <summary>
        /// Filled only by the same constructors that fill IsLast6MonthActive; null otherwise.
        /// </summary>
        public string ModelNumber { get; set; }
        /// <summary>
        /// Set only by the two constructors that also take origin type and source application for
        /// the from side together with isLast6MonthActive; false after every other constructor.
        /// </summary>
        public bool IsDatasourceMeasurementMapped { get; set; }
        /// <summary>
        /// Assigned only by the constructor whose last parameter is siteCpId; zero after every
        /// other constructor.
        /// </summary>
        public long SiteCpId { get; set; }
        /// <summary>
        /// Assigned only by the widest constructor at the end of the class; false after every other
        /// one.
        /// </summary>
        public bool IsHavingMeasurementValue { get; set; }
        /// <summary>
        /// Leaves both wrappers, MeasurementMapAdditionalInfo and every extra property at their
        /// defaults. The base fields are whatever the parameterless base constructor gives. A
        /// caller using this constructor has to assign FromMeasurementInstance and
        /// ToMeasurementInstance itself before reading anything through them, because both are null
        /// here.
        /// </summary>
        public MeasurementContextPointMap()
        {
        }

        /// <summary>
        /// Fills only the base with the two instance ids and the validity dates. No wrappers are
        /// built, so the ids exist only in the base columns and FromMeasurementInstance and
        /// ToMeasurementInstance stay null.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, DateTime startOn, DateTime endOn, long toMeasurementInstanceId) : base(fromMeasurementInstanceId, startOn, endOn, toMeasurementInstanceId)
        {
        }

        /// <summary>
        /// Full source-and-target constructor without stui names. The flat values go to the base,
        /// and the same values are then packed into both wrappers. The four context point type and
        /// subtype ids are not part of the base call, so they live only inside the wrappers. The
        /// base call and the wrapper calls order their arguments differently: the base takes the
        /// stui values before the measurement id and name, while MeasurementInstanceLite takes the
        /// measurement id and name first. Keep both orders in step when changing a parameter.
        /// Several richer constructors chain here.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName, int fromContextPointTypeId, int fromContextPointSubTypeTypeId, int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource, short toStuiTypeId, int toStuiId, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName, string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn) :
            base(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toStuiTypeId, toStuiId,
                toInstanceId, toDisplayName, toMeasurementId, toMeasurementName, unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Built after the base call has run, from the from-prefixed arguments alone, so
            // nothing read back from the base is involved. The last two arguments carry the from
            // context point type and subtype ids.
            FromMeasurementInstance = new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId);

            // Mirrors the from wrapper using only to-prefixed values. It ends with the to context
            // point type and subtype ids, which are the only copy of those ids on this object.
            ToMeasurementInstance = new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId,
                toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName,
                toStuiTypeId, toStuiId, toInstanceId, toDisplayName, toContextPointTypeId, toContextPointSubTypeTypeId);
        }

        /// <summary>
        /// Adds a unit-or-species string and a needs-context flag for each side, which the chained
        /// target has no slot for. All other arguments pass through unchanged to the constructor
        /// without stui names, which builds the two wrappers. The body then hangs a MeasurementLite
        /// on each wrapper. The two extra values for each side reach only that MeasurementLite;
        /// neither the base nor the wrapper receives them.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn) : this(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Safe to dereference because the chained constructor has already assigned
            // FromMeasurementInstance. The MeasurementLite repeats the measurement id and name
            // that the wrapper already holds and also takes the stui type id, so the same id
            // appears in three places on this object.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            // The target side is built the same way from the to-prefixed values. Any later change
            // to the measurement id would need all three copies updated to stay consistent.
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);
        }

        /// <summary>
        /// Like the date-only constructor, but it also passes unit, subUnit and the audit pair
        /// modifiedBy and modifiedOn to the base. Both wrappers remain null, so this suits callers
        /// that only need the flat map row.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, DateTime startOn, DateTime endOn, long toMeasurementInstanceId,
            string unit, string subUnit,
            long modifiedBy, DateTime modifiedOn) : base(fromMeasurementInstanceId, startOn, endOn, toMeasurementInstanceId, unit, subUnit, modifiedBy, modifiedOn)
        {
        }

        /// <summary>
        /// Same shape as the full constructor without stui names, with a stui name added after each
        /// stui id. The names are passed to the base and to both wrappers, whose calls use the
        /// thirteen-argument MeasurementInstanceLite form. This is the chaining target for the two
        /// stui-name constructors that add unit-or-species values or a dependent display name.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId,
            long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn) :
            base(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toStuiTypeId, toStuiId,
                toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName, unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The from stui name sits between the stui id and the instance id, the same position
            // it takes in the base call.
            FromMeasurementInstance = new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId);

            // The target wrapper gets the to stui name in the matching position, so both sides
            // carry their names.
            ToMeasurementInstance = new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId,
                toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toContextPointTypeId, toContextPointSubTypeTypeId);
        }

        /// <summary>
        /// Stui-name version of the unit-or-species constructor. It chains to the stui-name
        /// constructor for the wrappers and base, then attaches a MeasurementLite to each side. As
        /// with its sibling without names, the unit-or-species string and the needs-context flag
        /// are kept only in those MeasurementLite objects.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance,
            string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName,
            short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId,
            long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName,
            short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : this(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Runs after the chained constructor, so the from wrapper exists. The MeasurementLite
            // takes the stui type id, not the stui name, even though a name is available here.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            // Target-side MeasurementLite, built the same way from the to-prefixed arguments.
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);
        }

        /// <summary>
        /// The only full source-and-target constructor that takes no context point type or subtype
        /// ids. The base call matches the one in the constructor without stui names, but the
        /// wrappers are built with zero in both type-id slots. For example, a map built here
        /// reports 0 for FromMeasurementInstance's context point type and subtype ids whatever the
        /// real context points are. The unit-or-species and needs-context arguments are accepted
        /// but never used by this constructor.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId,
            string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId,
            short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext,
            long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance,
            string toMeasurementSource, short toStuiTypeId, int toStuiId,
            short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : base(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toStuiTypeId, toStuiId,
                toInstanceId, toDisplayName, toMeasurementId, toMeasurementName, unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The literal 0, 0 fills the context point type and subtype id slots because this
            // overload has no values for them.
            FromMeasurementInstance = new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName, 0, 0);

            // The target wrapper gets the same zero placeholders for its type ids.
            ToMeasurementInstance = new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId,
                toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName,
                toStuiTypeId, toStuiId, toInstanceId, toDisplayName, 0, 0);
        }

        /// <summary>
        /// Passes contextPointName and contextPointSubTypeName through to the named-context-point
        /// constructor, which gives the names to the base and to the from wrapper only. It then
        /// adds a MeasurementLite per side and stores isLast6MonthActive and modelNumber on this
        /// object. Those two values go into neither wrapper nor the base, so they exist only as
        /// properties of the map.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn,
            string contextPointName, string contextPointSubTypeName, int isLast6MonthActive, string modelNumber) : this(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn, contextPointName, contextPointSubTypeName)
        {
            // The from wrapper exists because the chained constructor built it; only then can its
            // Measurement be set.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);
            // Copied as given, with no range check on the int.
            IsLast6MonthActive = isLast6MonthActive;
            ModelNumber = modelNumber;
        }

        /// <summary>
        /// Carries a single context point name and subtype name that reach the base and the from
        /// wrapper only. The target wrapper is built with the thirteen-argument form, so it gets no
        /// names even though the same values were passed in. Callers that need names on the target
        /// side must use one of the overloads that take toContextPointName and
        /// toContextPointSubTypeName.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
            long fromMeasurementId, string fromMeasurementName, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn,
            string contextPointName, string contextPointSubTypeName) :
            base(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toStuiTypeId, toStuiId,
                toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName, unit, subUnit, startOn, endOn, modifiedBy, modifiedOn,
                contextPointName, contextPointSubTypeName)
        {
            // The fifteen-argument wrapper call appends contextPointName and
            // contextPointSubTypeName after the two type ids.
            FromMeasurementInstance = new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId, contextPointName, contextPointSubTypeName);

            // The names are deliberately absent from this call, so ToMeasurementInstance keeps
            // whatever default its constructor leaves for them.
            ToMeasurementInstance = new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId,
                toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toContextPointTypeId, toContextPointSubTypeTypeId);
        }

        /// <summary>
        /// Covers only the source side: no target id, dates, unit or audit values are taken. The
        /// base overload fills just the from columns, and ToMeasurementInstance stays null. The
        /// parameter order also differs from the other constructors, because the measurement id
        /// comes before the stui type id. A call copied from another overload would therefore pass
        /// the wrong value into that slot without a compile error whenever the types happen to
        /// match.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, long fromMeasurementId, short fromStuiTypeId, int fromStuiId, short fromInstanceId, string fromDisplayName) :
            base(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName)
        {
            // Nine-argument wrapper: no measurement name, stui name or context point type ids, so
            // those stay at the wrapper's defaults.
            FromMeasurementInstance = new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance, fromMeasurementSource, fromMeasurementId,
                fromStuiTypeId, fromStuiId, fromInstanceId, fromDisplayName);
        }

        /// <summary>
        /// Chains to the stui-name constructor and adds a MeasurementLite per side plus display
        /// info built from dependentMeasurementDisplayName. That parameter sits after toDisplayName
        /// and before toMeasurementId. Because both it and toDisplayName are strings, swapping them
        /// at a call site compiles and silently swaps which value ends up displayed.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, 
            string dependentMeasurementDisplayName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : this(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // Only the single-argument MeasurementMapAdditionalInfo constructor is used here, so
            // no sample point name is recorded.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName);
        }

        /// <summary>
        /// Resource-name variant. It chains to the constructor that accepts names for the target
        /// context point, so the base and both wrappers are filled there. It then adds
        /// MeasurementLite objects carrying resource names, display info, and a subtype resource
        /// name for the target side. fromMeasurementResourceName, toMeasurementResourceName and
        /// toContextPointSubTypeResourceName are never given to the base, so they exist only on the
        /// wrappers and their measurements.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          string fromMeasurementResourceName,
                                          string fromVelrirelNumericsUnitOrSpecies,
                                          bool fromNeedsMeasurementContext,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,                                      
                                          string toContextPointSubTypeName,
                                          string toContextPointSubTypeResourceName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          string dependentMeasurementDisplayName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string toMeasurementResourceName,
                                          string toVelrirelNumericsUnitOrSpecies,
                                          bool toNeedsMeasurementContext,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn) 
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName,
                toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The object initializer sets ResourceName after the MeasurementLite constructor has
            // run, so it overrides any value that constructor may assign.
            this.FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext)
            { ResourceName = fromMeasurementResourceName };
            // The target measurement gets its own resource name in the same way; the two sides
            // never share one.
            this.ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext)
            { ResourceName = toMeasurementResourceName };

            // Built from the dependent display name only; this overload has no sample point
            // parameter.
            this.MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName);
            // Only the target wrapper gets a subtype resource name, because there is no from-side
            // subtype resource parameter.
            this.ToMeasurementInstance.ContextPointSubTypeResourceName = toContextPointSubTypeResourceName;

        }



        /// <summary>
        /// Extends the resource-name variant with originType, sourceApplication and a 3D visibility
        /// flag for each side. The chaining target and the resource-name steps are the same as in
        /// that variant. The added lines run last, so they overwrite any origin or visibility
        /// values the chained wrapper construction might have set.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                 long fromContextPointId,
                                 string fromIncomingInstance,
                                 string fromMeasurementSource,
                                 short fromStuiTypeId,
                                 int fromStuiId,
                                 string fromStuiName,
                                 short fromInstanceId,
                                 string fromDisplayName,
                                 long fromMeasurementId,
                                 string fromMeasurementName,
                                 string fromMeasurementResourceName,
                                 string fromVelrirelNumericsUnitOrSpecies,
                                 bool fromNeedsMeasurementContext,
                                 int fromContextPointTypeId,
                                 int fromContextPointSubTypeTypeId,
                                 int toContextPointTypeId,
                                 int toContextPointSubTypeTypeId,
                                 string toContextPointName,
                                 string toContextPointSubTypeName,
                                 string toContextPointSubTypeResourceName,
                                 long toMeasurementInstanceId,
                                 long toContextPointId,
                                 string toIncomingInstance,
                                 string toMeasurementSource,
                                 short toStuiTypeId,
                                 int toStuiId,
                                 string toStuiName,
                                 short toInstanceId,
                                 string toDisplayName,
                                 string dependentMeasurementDisplayName,
                                 long toMeasurementId,
                                 string toMeasurementName,
                                 string toMeasurementResourceName,
                                 string toVelrirelNumericsUnitOrSpecies,
                                 bool toNeedsMeasurementContext,
                                 string unit,
                                 string subUnit,
                                 DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn,
                                 short originType, int sourceApplication,
                                 bool fromIs3DVisible, bool toIs3DVisible)
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName,
                toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            this.FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext)
            { ResourceName = fromMeasurementResourceName };
            this.ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext)
            { ResourceName = toMeasurementResourceName };

            this.MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName);
            this.ToMeasurementInstance.ContextPointSubTypeResourceName = toContextPointSubTypeResourceName;
            // The short is converted straight to the OriginType type by a plain cast; nothing here
            // checks the number against the values that type defines, so an unexpected input is
            // stored as is.
            this.ToMeasurementInstance.OriginType = (Base.Measurement.OriginType)originType;
            // sourceApplication is likewise cast from int with no check, and only the target
            // wrapper receives it.
            this.ToMeasurementInstance.SourceApplication = (Base.Measurement.SourceApplication)sourceApplication;
            // Visibility is set on each wrapper independently, so the two sides may differ.
            this.FromMeasurementInstance.Is3DVisible = fromIs3DVisible;
            this.ToMeasurementInstance.Is3DVisible = toIs3DVisible;
        }

        /// <summary>
        /// Same as the constructor just above it without the two 3D flags, so Is3DVisible on both
        /// wrappers keeps whatever default MeasurementInstanceLite gives it. Origin type and source
        /// application are still cast and stored on the target wrapper only.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                 long fromContextPointId,
                                 string fromIncomingInstance,
                                 string fromMeasurementSource,
                                 short fromStuiTypeId,
                                 int fromStuiId,
                                 string fromStuiName,
                                 short fromInstanceId,
                                 string fromDisplayName,
                                 long fromMeasurementId,
                                 string fromMeasurementName,
                                 string fromMeasurementResourceName,
                                 string fromVelrirelNumericsUnitOrSpecies,
                                 bool fromNeedsMeasurementContext,
                                 int fromContextPointTypeId,
                                 int fromContextPointSubTypeTypeId,
                                 int toContextPointTypeId,
                                 int toContextPointSubTypeTypeId,
                                 string toContextPointName,
                                 string toContextPointSubTypeName,
                                 string toContextPointSubTypeResourceName,
                                 long toMeasurementInstanceId,
                                 long toContextPointId,
                                 string toIncomingInstance,
                                 string toMeasurementSource,
                                 short toStuiTypeId,
                                 int toStuiId,
                                 string toStuiName,
                                 short toInstanceId,
                                 string toDisplayName,
                                 string dependentMeasurementDisplayName,
                                 long toMeasurementId,
                                 string toMeasurementName,
                                 string toMeasurementResourceName,
                                 string toVelrirelNumericsUnitOrSpecies,
                                 bool toNeedsMeasurementContext,
                                 string unit,
                                 string subUnit,
                                 DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn, short originType, int sourceApplication)
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName,
                toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The from measurement carries its resource name through the object initializer, as in
            // the other resource-name constructors.
            this.FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext)
            { ResourceName = fromMeasurementResourceName };
            this.ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext)
            { ResourceName = toMeasurementResourceName };

            // Display info holds the dependent measurement display name only.
            this.MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName);
            this.ToMeasurementInstance.ContextPointSubTypeResourceName = toContextPointSubTypeResourceName;
            // The cast and assignment happen after construction, overriding the wrapper's own
            // default origin type.
            this.ToMeasurementInstance.OriginType = (Base.Measurement.OriginType)originType;
            this.ToMeasurementInstance.SourceApplication = (Base.Measurement.SourceApplication)sourceApplication;
        }


        /// <summary>
        /// The main chaining target for the resource-name, origin and sample-point constructors.
        /// The base receives stui names but no context point names. The target wrapper gets
        /// toContextPointName and toContextPointSubTypeName through the fifteen-argument call,
        /// while the from wrapper gets neither because this overload has no from-side names.
        /// Changing the argument order here affects every constructor that chains to it.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : base(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Thirteen-argument call: the from wrapper ends with its two type ids and gets no
            // names.
            FromMeasurementInstance =
                new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId,
                    fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                    fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId);

            // The trailing toContextPointName and toContextPointSubTypeName give the target
            // wrapper its display names.
            ToMeasurementInstance = new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId,
                toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toContextPointTypeId, toContextPointSubTypeTypeId, toContextPointName, toContextPointSubTypeName);
        }

        /// <summary>
        /// Adds fromContextPointName as the third parameter. The base call is identical to the
        /// previous constructor's, so the name is not stored in any base column; it reaches only
        /// the from wrapper. The compiler tells the two overloads apart by argument count, so
        /// inserting or removing a string shifts every later argument and may select the other
        /// overload.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : base(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // This MeasurementInstanceLite overload takes the context point name right after the
            // context point id, unlike the forms that append names at the end.
            FromMeasurementInstance =
                new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId, fromContextPointName,
                    fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                    fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId);

            // The target wrapper is built the same way as in the previous constructor, with the
            // names appended last.
            ToMeasurementInstance =
                new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                    toMeasurementId, toMeasurementName, toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName,
                    toContextPointTypeId, toContextPointSubTypeTypeId, toContextPointName, toContextPointSubTypeName);
        }

        /// <summary>
        /// Adds a numeric measurement source id next to each measurement source string. Both ids
        /// are passed to the base and to the matching wrapper, so the id and the source text travel
        /// together everywhere on this object. The chaining target for the source-id constructor
        /// with sample point info.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromMeasurementSourceId,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toMeasurementSourceId,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : base(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromMeasurementSourceId,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toMeasurementSourceId, toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The from source id sits between fromMeasurementSource and fromMeasurementId in this
            // wrapper call.
            FromMeasurementInstance =
                new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId, fromContextPointName,
                    fromIncomingInstance, fromMeasurementSource, fromMeasurementSourceId, fromMeasurementId, fromMeasurementName,
                    fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId);

            // The target wrapper receives its own source id in the same relative place, ahead of
            // the measurement id.
            ToMeasurementInstance =
                new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toMeasurementSourceId,
                    toMeasurementId, toMeasurementName, toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName,
                    toContextPointTypeId, toContextPointSubTypeTypeId, toContextPointName, toContextPointSubTypeName);
        }

        /// <summary>
        /// Same as the source-id constructor plus originType and sourceApplication. Those two are
        /// given only to the target wrapper, as its last two arguments, and never to the base or
        /// the from wrapper, even though they appear in the parameter list among the from-side
        /// values. This is the chaining target for three later constructors.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromMeasurementSourceId,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          short originType,
                                          int sourceApplication,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toMeasurementSourceId,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : base(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource, fromMeasurementSourceId,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toMeasurementSourceId,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The from wrapper is built exactly as in the source-id constructor, so it carries no
            // origin type or source application.
            FromMeasurementInstance =
                new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId, fromContextPointName,
                    fromIncomingInstance, fromMeasurementSource, fromMeasurementSourceId, fromMeasurementId, fromMeasurementName,
                    fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId);

            // The two trailing arguments pass origin type and source application into the target
            // wrapper's constructor rather than setting them afterwards.
            ToMeasurementInstance =
                new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toMeasurementSourceId,
                    toMeasurementId, toMeasurementName, toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName,
                    toContextPointTypeId, toContextPointSubTypeTypeId, toContextPointName, toContextPointSubTypeName, originType, sourceApplication);
        }

        // reimplemented to wrap values in the MeasurementInstanceLite type

        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, string toContextPointName, string toContextPointSubTypeName, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
            string dependentMeasurementDisplayName, string samplePointName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : this(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName,
                fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName, toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Chains to the constructor with target context point names, so the target wrapper
            // already carries those names before this line. The from wrapper has none.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // The two-argument form stores both the dependent display name and samplePointName,
            // unlike the single-argument form used by the resource-name constructors.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);
        }

        /// <summary>
        /// Sample-point variant that also carries fromContextPointName. It chains to the
        /// constructor that places that name in the from wrapper, then adds a MeasurementLite per
        /// side and display info with the sample point name. The dependent display name and sample
        /// point name are adjacent strings, so their order at a call site matters.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromContextPointName, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, string toContextPointName, string toContextPointSubTypeName, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
            string dependentMeasurementDisplayName, string samplePointName, long toMeasurementId, string toMeasurementName,
            string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : this(fromMeasurementInstanceId, fromContextPointId, fromContextPointName, fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName,
                fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName, toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The unit-or-species text and needs-context flag reach only this MeasurementLite, as
            // in every variant that takes them.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // Display info is replaced wholesale, not merged, so any earlier value would be lost;
            // none is set before this line.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);
        }

        /// <summary>
        /// Sample-point variant with measurement source ids. It chains to the source-id
        /// constructor, so both wrappers hold their source ids, then attaches a MeasurementLite per
        /// side and display info. No origin type or source application is taken.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromMeasurementSourceId,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          string fromVelrirelNumericsUnitOrSpecies,
                                          bool fromNeedsMeasurementContext,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toMeasurementSourceId,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          string dependentMeasurementDisplayName,
                                          string samplePointName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string toVelrirelNumericsUnitOrSpecies,
                                          bool toNeedsMeasurementContext,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn)
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromContextPointName, fromIncomingInstance,
                fromMeasurementSource, fromMeasurementSourceId,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName, toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance,
                toMeasurementSource, toMeasurementSourceId,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The stui type id, not the source id, goes into the MeasurementLite.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // Display info again holds both the dependent display name and the sample point name.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);
        }

        /// <summary>
        /// Like the previous constructor but with originType and sourceApplication, which the
        /// chained origin-aware source-id constructor puts only on the target wrapper. The body
        /// then adds the same MeasurementLite objects and display info.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromMeasurementSourceId,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          string fromVelrirelNumericsUnitOrSpecies,
                                          bool fromNeedsMeasurementContext,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          short originType,
                                          int sourceApplication,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toMeasurementSourceId,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          string dependentMeasurementDisplayName,
                                          string samplePointName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string toVelrirelNumericsUnitOrSpecies,
                                          bool toNeedsMeasurementContext,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn
            )
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromContextPointName, fromIncomingInstance,
                fromMeasurementSource, fromMeasurementSourceId,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                originType, sourceApplication,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                  toContextPointName, toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance,
                toMeasurementSource, toMeasurementSourceId,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The from wrapper was built by the chained constructor before this assignment runs.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
              fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // The sample point name comes from its own parameter, which sits just after
            // dependentMeasurementDisplayName.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);
        }

        //do not remove
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId,
            string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName,
            short fromInstanceId, string fromDisplayName, short fromOriginType, int fromSourceApplication, long fromMeasurementId, string fromMeasurementName,
            string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext, int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId,
            string toIncomingInstance, string toMeasurementSource, short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId,
            string toDisplayName, long toMeasurementId, string toMeasurementName, string toVelrirelNumericsUnitOrSpecies, bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn, string contextPointName, string contextPointSubTypeName, int isLast6MonthActive, string modelNumber, bool isDatasourceMeasurementMapped) :
            this(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName,
                fromOriginType, fromSourceApplication, fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId, toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn, contextPointName, contextPointSubTypeName)
        {
            // Chains to the constructor that takes from-side origin type, source application and a
            // single pair of context point names, so the from wrapper already holds those values.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);
            // These three values are stored on the map itself, not on either wrapper.
            IsLast6MonthActive = isLast6MonthActive;
            ModelNumber = modelNumber;
            // Copied as given; this overload is one of two that set it.
            IsDatasourceMeasurementMapped = isDatasourceMeasurementMapped;
        }

        /// <summary>
        /// Puts from-side origin type and source application into both the base and the from
        /// wrapper, along with one pair of context point names. The target wrapper uses the plain
        /// thirteen-argument form and gets none of these. Two later constructors chain here and
        /// then add their own flags.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, short fromOriginType,
            int fromSourceApplication, long fromMeasurementId, string fromMeasurementName,
            int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn, string contextPointName, string contextPointSubTypeName) :
            base(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource, fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName,
                fromOriginType, fromSourceApplication, fromMeasurementId, fromMeasurementName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toStuiTypeId, toStuiId,
                toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName, unit, subUnit, startOn, endOn, modifiedBy, modifiedOn, contextPointName, contextPointSubTypeName)
        {
            // This seventeen-argument call appends the names first and then the origin type and
            // source application.
            FromMeasurementInstance =
                new MeasurementInstanceLite(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource, fromMeasurementId, fromMeasurementName,
                    fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                    contextPointName, contextPointSubTypeName, fromOriginType, fromSourceApplication);

            // The target wrapper is deliberately left without names or origin values.
            ToMeasurementInstance =
                new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName,
                    toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toContextPointTypeId, toContextPointSubTypeTypeId);
        }

        /// <summary>
        /// Targets the destination side: the base takes only the source instance id plus full
        /// target details with origin type and source application. The from wrapper is built from
        /// that id alone, so every other from field on it is left at its defaults.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, short originType, int sourceApplication, int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn) : base(fromMeasurementInstanceId, originType, sourceApplication, toContextPointTypeId, toContextPointSubTypeTypeId, toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                                                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName, unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Single-argument wrapper: only the id is known for the source side here.
            FromMeasurementInstance = new MeasurementInstanceLite(fromMeasurementInstanceId);
            // Origin type and source application are handed to the target wrapper's constructor as
            // its last two arguments.
            ToMeasurementInstance = new MeasurementInstanceLite(toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource, toMeasurementId, toMeasurementName, toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toContextPointTypeId, toContextPointSubTypeTypeId, originType, sourceApplication);
        }

        /// <summary>
        /// Sample-point variant with source ids, origin values and a 3D flag per side. It chains to
        /// the origin-aware source-id constructor for the base and wrappers, then adds
        /// MeasurementLite objects, display info and visibility.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromMeasurementSourceId,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          string fromVelrirelNumericsUnitOrSpecies,
                                          bool fromNeedsMeasurementContext,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          short fromOriginType,
                                          int fromSourceApplication,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toMeasurementSourceId,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          string dependentMeasurementDisplayName,
                                          string samplePointName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string toVelrirelNumericsUnitOrSpecies,
                                          bool toNeedsMeasurementContext,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn,
                                          DateTime endOn,
                                          long modifiedBy,
                                          DateTime modifiedOn,
                                          bool fromIs3DVisible,
                                          bool toIs3DVisible)
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromContextPointName, fromIncomingInstance,
                fromMeasurementSource, fromMeasurementSourceId,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName,
                fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                fromOriginType, fromSourceApplication,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName, toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance,
                toMeasurementSource, toMeasurementSourceId,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Built after the chained constructor returns, so FromMeasurementInstance is present.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // Display info records both the dependent display name and the sample point name.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);
            // The visibility flags are applied last, so they override whatever the wrappers were
            // built with.
            FromMeasurementInstance.Is3DVisible = fromIs3DVisible;
            ToMeasurementInstance.Is3DVisible = toIs3DVisible;
        }

        /// <summary>
        /// Resource-name variant with an extra sourceId, placed between fromIncomingInstance and
        /// fromMeasurementSource. That id is not passed to the chained constructor, which takes
        /// target context point names; it is written onto the from wrapper afterwards. Because
        /// sourceId is a short and its neighbours are strings, a call laid out like the plain
        /// resource-name constructor fails to compile instead of binding wrongly.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromIncomingInstance,
                                          short sourceId,
                                          string fromMeasurementSource,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          string fromMeasurementResourceName,
                                          string fromVelrirelNumericsUnitOrSpecies,
                                          bool fromNeedsMeasurementContext,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          string toContextPointSubTypeResourceName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          string dependentMeasurementDisplayName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string toMeasurementResourceName,
                                          string toVelrirelNumericsUnitOrSpecies,
                                          bool toNeedsMeasurementContext,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn,
                                          short originType, int sourceApplication,
                                           bool fromIs3DVisible, bool toIs3DVisible)
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromIncomingInstance,
                fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName,
                toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // Resource name is applied through the initializer, after the MeasurementLite
            // constructor.
            this.FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext)
            { ResourceName = fromMeasurementResourceName };
            // Set only on the source side; the target wrapper keeps its default SourceId.
            this.FromMeasurementInstance.SourceId = sourceId;

            this.ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext)
            { ResourceName = toMeasurementResourceName };

            // Single-argument display info, since this overload has no sample point name.
            this.MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName);
            this.ToMeasurementInstance.ContextPointSubTypeResourceName = toContextPointSubTypeResourceName;
            // Plain cast of the raw short with no check, stored on the target wrapper only.
            this.ToMeasurementInstance.OriginType = (Base.Measurement.OriginType)originType;
            this.ToMeasurementInstance.SourceApplication = (Base.Measurement.SourceApplication)sourceApplication;
            FromMeasurementInstance.Is3DVisible = fromIs3DVisible;
            ToMeasurementInstance.Is3DVisible = toIs3DVisible;
        }

        /// <summary>
        /// Sample-point variant with source ids and origin values plus a site context point id. It
        /// chains to the origin-aware source-id constructor, attaches MeasurementLite objects and
        /// display info, and records siteCpId on the map itself.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId,
                                          long fromContextPointId,
                                          string fromContextPointName,
                                          string fromIncomingInstance,
                                          string fromMeasurementSource,
                                          short fromMeasurementSourceId,
                                          short fromStuiTypeId,
                                          int fromStuiId,
                                          string fromStuiName,
                                          short fromInstanceId,
                                          string fromDisplayName,
                                          long fromMeasurementId,
                                          string fromMeasurementName,
                                          string fromVelrirelNumericsUnitOrSpecies,
                                          bool fromNeedsMeasurementContext,
                                          int fromContextPointTypeId,
                                          int fromContextPointSubTypeTypeId,
                                          short fromOriginType,
                                          int fromSourceApplication,
                                          int toContextPointTypeId,
                                          int toContextPointSubTypeTypeId,
                                          string toContextPointName,
                                          string toContextPointSubTypeName,
                                          long toMeasurementInstanceId,
                                          long toContextPointId,
                                          string toIncomingInstance,
                                          string toMeasurementSource,
                                          short toMeasurementSourceId,
                                          short toStuiTypeId,
                                          int toStuiId,
                                          string toStuiName,
                                          short toInstanceId,
                                          string toDisplayName,
                                          string dependentMeasurementDisplayName,
                                          string samplePointName,
                                          long toMeasurementId,
                                          string toMeasurementName,
                                          string toVelrirelNumericsUnitOrSpecies,
                                          bool toNeedsMeasurementContext,
                                          string unit,
                                          string subUnit,
                                          DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn,
                                          long siteCpId)
            : this(fromMeasurementInstanceId, fromContextPointId,
                fromContextPointName, fromIncomingInstance,
                fromMeasurementSource, fromMeasurementSourceId,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId,
                fromDisplayName, fromMeasurementId, fromMeasurementName,
                fromContextPointTypeId, fromContextPointSubTypeTypeId,
                fromOriginType, fromSourceApplication,
                toContextPointTypeId, toContextPointSubTypeTypeId,
                toContextPointName, toContextPointSubTypeName,
                toMeasurementInstanceId, toContextPointId, toIncomingInstance,
                toMeasurementSource, toMeasurementSourceId,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn)
        {
            // The chained constructor has already built both wrappers, so this dereference cannot
            // hit null.
            this.FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId,
                fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);

            this.ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId,
                toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);

            // The two-argument display info form keeps the sample point name.
            MeasurementMapAdditionalInfo = new MeasurementMapAdditionalInfo(dependentMeasurementDisplayName, samplePointName);

            // The only place in the class where SiteCpId is assigned.
            this.SiteCpId = siteCpId;
        }


        /// <summary>
        /// Widest flag-setting constructor. It chains to the constructor that carries from-side
        /// origin type, source application and context point names, adds a MeasurementLite per
        /// side, then stores four map-level values. It takes the same arguments as the earlier flag
        /// constructor plus isHavingMeasurementValue, which is its final parameter.
        /// </summary>
        public MeasurementContextPointMap(long fromMeasurementInstanceId, long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName, short fromOriginType,
            int fromSourceApplication, long fromMeasurementId, string fromMeasurementName, string fromVelrirelNumericsUnitOrSpecies, bool fromNeedsMeasurementContext,
            int fromContextPointTypeId, int fromContextPointSubTypeTypeId,
            int toContextPointTypeId, int toContextPointSubTypeTypeId, long toMeasurementInstanceId, long toContextPointId, string toIncomingInstance, string toMeasurementSource,
            short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName, long toMeasurementId, string toMeasurementName, string toVelrirelNumericsUnitOrSpecies,
            bool toNeedsMeasurementContext,
            string unit, string subUnit, DateTime startOn, DateTime endOn, long modifiedBy, DateTime modifiedOn, string contextPointName, string contextPointSubTypeName,
            int isLast6MonthActive, string modelNumber, bool isDatasourceMeasurementMapped, bool isHavingMeasurementValue) :
            this(fromMeasurementInstanceId, fromContextPointId, fromIncomingInstance, fromMeasurementSource,
                fromStuiTypeId, fromStuiId, fromStuiName, fromInstanceId, fromDisplayName,
                fromOriginType, fromSourceApplication, fromMeasurementId, fromMeasurementName, fromContextPointTypeId, fromContextPointSubTypeTypeId,
                toContextPointTypeId, toContextPointSubTypeTypeId, toMeasurementInstanceId, toContextPointId, toIncomingInstance, toMeasurementSource,
                toStuiTypeId, toStuiId, toStuiName, toInstanceId, toDisplayName, toMeasurementId, toMeasurementName,
                unit, subUnit, startOn, endOn, modifiedBy, modifiedOn, contextPointName, contextPointSubTypeName)
        {
            // Runs after the chained constructor, so both wrappers exist when their Measurement is
            // set.
            FromMeasurementInstance.Measurement = new MeasurementLite(fromMeasurementId, fromMeasurementName, fromVelrirelNumericsUnitOrSpecies, fromStuiTypeId, fromNeedsMeasurementContext);
            ToMeasurementInstance.Measurement = new MeasurementLite(toMeasurementId, toMeasurementName, toVelrirelNumericsUnitOrSpecies, toStuiTypeId, toNeedsMeasurementContext);
            // These three lines repeat the earlier flag constructor's assignments; none of the
            // values is passed to the base or the wrappers.
            IsLast6MonthActive = isLast6MonthActive;
            ModelNumber = modelNumber;
            IsDatasourceMeasurementMapped = isDatasourceMeasurementMapped;
            // Only this constructor sets IsHavingMeasurementValue.
            IsHavingMeasurementValue = isHavingMeasurementValue;
        }
    }
}
