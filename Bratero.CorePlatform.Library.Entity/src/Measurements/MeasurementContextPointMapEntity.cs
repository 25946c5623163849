/*
 * Holds one time-bounded link between two measurement instances as a plain mutable object with
 * public getters and setters. The constructor overloads differ only in how much per-instance
 * detail they accept. Most write the same eight properties: both instance ids, StartOn, EndOn,
 * Unit, SubUnit, ModifiedBy and ModifiedOn. The parameterless, four-argument and from-only
 * overloads write fewer and leave the rest at their defaults. No constructor validates or
 * cross-checks its arguments, and the object keeps no state beyond its properties. The
 * MeasurementInstances namespace is imported for the private helper that builds a
 * MeasurementInstanceEntity from one side's details.
 */
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
using System;

namespace Bratero.CorePlatform.Library.Entity.Measurements
{
    /// <summary>
    /// Link from one measurement instance to another over the period StartOn to EndOn, with the
    /// unit and sub-unit in force for that link.
    /// </summary>
    public class MeasurementContextPointMapEntity
    {
        /// <summary>
        /// Property names carry the spelling "Measuremnt"; binders and serialisers match this exact
        /// name, so renaming it changes the stored or serialised field.
        /// </summary>
        public long FromMeasuremntInstanceId { get; set; }
        /// <summary>
        /// Together with EndOn, bounds when the link applies. The DateTime is stored as given,
        /// keeping whatever Kind (Utc, Local or Unspecified) the caller supplied, since no
        /// constructor converts it.
        /// </summary>
        public DateTime StartOn { get; set; }
        /// <summary>
        /// Not nullable, so every link has an end; nothing here checks that EndOn comes after
        /// StartOn.
        /// </summary>
        public DateTime EndOn { get; set; }
        /// <summary>
        /// Target of the link. It is set from toMeasurementInstanceId in every overload except the
        /// parameterless and the from-only ones, so in those two it reads 0.
        /// </summary>
        public long ToMeasuremntInstanceId { get; set; }
        /// <summary>
        /// Stored as received, with no null or empty check. The parameterless, four-argument and
        /// from-only constructors take no unit and leave it null.
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// In every overload that takes them, unit and subUnit are adjacent string parameters in
        /// that order. A call with the two swapped compiles and stores them reversed.
        /// </summary>
        public string SubUnit { get; set; }

        /// <summary>
        /// Copied from modifiedOn rather than stamped with the current time. Constructors without a
        /// modifiedOn argument leave it at DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Copied from modifiedBy. It is 0 when the constructor used does not take that argument.
        /// </summary>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Leaves every property at its default (ids 0, dates DateTime.MinValue, strings null), so
        /// the object can be created empty and then filled through the public setters.
        /// </summary>
        public MeasurementContextPointMapEntity()
        {
        }

        /// <summary>
        /// Minimal link: Unit, SubUnit and the audit fields stay null or default.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                DateTime startOn, DateTime endOn,
                                                long toMeasurementInstanceId)
        {
            // Arguments arrive as from id, start, end, to id. Because startOn and endOn are both
            // DateTime, passing them reversed compiles and gives an EndOn earlier than StartOn.
            FromMeasuremntInstanceId = fromMeasurementInstanceId;
            StartOn = startOn;
            EndOn = endOn;
            // Unit, SubUnit, ModifiedBy and ModifiedOn are not assigned here, so they read null,
            // null, 0 and DateTime.MinValue.
            ToMeasuremntInstanceId = toMeasurementInstanceId;
        }

        /// <summary>
        /// Accepts full details of both instances but stores only the two instance ids, the period,
        /// units and audit fields; the other context point, source, Stui and name arguments are
        /// dropped.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource,
                                                short fromStuiTypeId, int fromStuiId, short fromInstanceId, string fromDisplayName, 
                                                long fromMeasurementId, string fromMeasurementName,
                                                long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource,
                                                short toStuiTypeId, int toStuiId, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn)
        {
            // Of the from-side arguments, only fromMeasurementInstanceId is kept.
            // fromContextPointId and fromMeasurementId are also long and sit in the same list, so
            // a value placed in the wrong long slot still compiles and may end up as the stored
            // id.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            // Period and units come from the trailing unit, subUnit, startOn, endOn arguments,
            // which share this one order across all the wide overloads.
            this.StartOn = startOn;
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            // modifiedBy precedes modifiedOn in the parameter list, the reverse of the property
            // declaration order. Only the types (long versus DateTime) keep them apart.
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Same stored result as the wider overloads, without the per-instance details.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId, 
           DateTime startOn, DateTime endOn,
           long toMeasurementInstanceId, string unit, string subUnit, long modifiedBy, DateTime modifiedOn)
        {
            // The first four arguments follow the same from, start, end, to order as the
            // four-argument overload. A caller moving from that overload appends unit, subUnit,
            // modifiedBy and modifiedOn to fill the remaining fields.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            this.StartOn = startOn;
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            // modifiedBy is a long like both instance ids, so a mix-up among these three arguments
            // is not caught by the compiler.
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Like the overload above with Stui names added; these too are accepted and not stored.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource,
                                                short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
                                                long fromMeasurementId, string fromMeasurementName,
                                                long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource,
                                                short toStuiTypeId, int toStuiId, string toStuiName,  short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn)
        {
            // Differs from the twenty-six-argument overload only by fromStuiName and toStuiName
            // after each Stui id. A call supplying those two strings resolves here.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            // The tail handling matches the other wide overloads, so callers get the same fields
            // whichever of them resolves.
            this.StartOn = startOn;
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Adds per-side measurement source ids, which are not stored.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromMeasurementSourceId,
                                                short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
                                                long fromMeasurementId, string fromMeasurementName,
                                                long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource, short toMeasurementSourceId,
                                                short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn)
        {
            // A short source id follows each measurementSource string. These two extra arguments
            // are what select this overload over the Stui-name one.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            // The stored period and units are unaffected by the added source ids.
            this.StartOn = startOn;
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Adds originType and sourceApplication for the from side, which are not stored.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource, short fromMeasurementSourceId,
                                                short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
                                                long fromMeasurementId, string fromMeasurementName, short originType, int sourceApplication,
                                                long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource, short toMeasurementSourceId,
                                                short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn)
        {
            // originType and sourceApplication sit between fromMeasurementName and
            // toMeasurementInstanceId. Being short and int rather than long, they let the compiler
            // tell this overload apart from the source-id one of otherwise equal shape.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            this.StartOn = startOn;
            // As in the other wide overloads, period and units are copied without checking that
            // startOn precedes endOn.
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Takes the from context point name as well; stored fields are the same as the others.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromContextPointName, string fromIncomingInstance, string fromMeasurementSource,
                                                short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
                                                long fromMeasurementId, string fromMeasurementName,
                                                long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource,
                                                short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn)
        {
            // fromContextPointName is the only addition, placed straight after fromContextPointId.
            // The to side has no matching name argument.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            // Stored fields and their order of assignment are the same as in the Stui-name
            // overload.
            this.StartOn = startOn;
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Trailing contextPointName and contextPointSubTypeName are accepted and not kept.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource,
                                                short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
                                                long fromMeasurementId, string fromMeasurementName, long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource,
                                                short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn,
                                                string contextPointName, string contextPointSubTypeName)
        {
            // The argument order equals the Stui-name overload's, with contextPointName and
            // contextPointSubTypeName appended after modifiedOn.
            FromMeasuremntInstanceId = fromMeasurementInstanceId;
            ToMeasuremntInstanceId = toMeasurementInstanceId;

            // The two trailing names have no property to land in, so the resulting object matches
            // one built by the Stui-name overload with the same other arguments.
            StartOn = startOn;
            EndOn = endOn;
            Unit = unit;
            SubUnit = subUnit;

            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Origin type and source application here sit after the from display name; the stored
        /// fields do not change.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource,
                                                short fromStuiTypeId, int fromStuiId, string fromStuiName, short fromInstanceId, string fromDisplayName,
                                                short fromoriginType, int fromsourceApplication,
                                                long fromMeasurementId, string fromMeasurementName, long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource,
                                                short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn,
                                                string contextPointName, string contextPointSubTypeName)
        {
            // Here fromoriginType and fromsourceApplication sit between fromDisplayName and
            // fromMeasurementId, unlike the origin overload above, where they follow
            // fromMeasurementName. A positional call must match one layout exactly.
            FromMeasuremntInstanceId = fromMeasurementInstanceId;
            ToMeasuremntInstanceId = toMeasurementInstanceId;

            // Period and units are assigned exactly as in the trailing-name overload just above.
            StartOn = startOn;
            EndOn = endOn;
            Unit = unit;
            SubUnit = subUnit;

            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// This gets the measurement instance entity based on the input parameters
        /// </summary>
        private MeasurementInstanceEntity GetMeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName)
        {
            // Forwards its ten arguments in the order received. The constructors list the Stui
            // fields before measurement id and name, while this helper takes measurementId and
            // measurementName before stuiTypeId, so arguments taken from a constructor must be
            // reordered to match.
            return new MeasurementInstanceEntity(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName);
        }

        /// <summary>
        /// Stores only the from instance id; the to id, period, units and audit fields keep their
        /// defaults.
        /// </summary>
        public MeasurementContextPointMapEntity(long fromMeasurementInstanceId,
                                                long fromContextPointId, string fromIncomingInstance, string fromMeasurementSource,
                                                long fromMeasurementId, 
                                                short fromStuiTypeId, int fromStuiId,  short fromInstanceId, string fromDisplayName)
        {
            // To complete the link, set ToMeasuremntInstanceId, StartOn and EndOn through the
            // setters after construction. Until then they read 0 and DateTime.MinValue.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId; 
            
        }
        /// <summary>
        /// Takes only the from id and full to-side detail; context point type and sub-type ids for
        /// the to side are not stored.
        /// </summary>
        public MeasurementContextPointMapEntity(
                                               long fromMeasurementInstanceId,
                                                short originType, int sourceApplication,
                                                int toContextPointTypeId, int toContextPointSubTypeTypeId, 
                                                long toMeasurementInstanceId,
                                                long toContextPointId, string toIncomingInstance, string toMeasurementSource,
                                                short toStuiTypeId, int toStuiId, string toStuiName, short toInstanceId, string toDisplayName,
                                                long toMeasurementId, string toMeasurementName,
                                                string unit, string subUnit, DateTime startOn, DateTime endOn,
                                                long modifiedBy, DateTime modifiedOn)
        {
            // The from side is reduced to its instance id plus originType and sourceApplication.
            // The to side keeps the Stui-name detail list, preceded by the two context point type
            // ids.
            this.FromMeasuremntInstanceId = fromMeasurementInstanceId;
            this.ToMeasuremntInstanceId = toMeasurementInstanceId;

            // The period and units come from the same trailing arguments as in the other wide
            // overloads, so records from either path compare field for field.
            this.StartOn = startOn;
            this.EndOn = endOn;
            this.Unit = unit;
            this.SubUnit = subUnit;

            // The audit pair is assigned last here, as in the other wide overloads.
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }
    }
}
