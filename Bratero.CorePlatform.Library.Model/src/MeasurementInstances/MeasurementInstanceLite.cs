/*
 * Builds lightweight measurement instance objects. Every constructor forwards its identifiers,
 * names, source and context point fields to the entity base. The overloads that receive the
 * unit-or-species string and the measurement-context flag also build a nested MeasurementLite from
 * the same measurement id, name and stui values. The overloads differ in which optional fields
 * they take and sometimes in parameter order, so the argument types and positions decide which one
 * is chosen. IsNgcAnalogInput and ContextPointSubTypeResourceName are never set by any constructor
 * and start as false and null.
 */
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Measurements;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceLite : MeasurementInstanceEntity
    {
        /// <summary>
        /// Left null by every constructor that does not take velrirelNumericsUnitOrSpecies and
        /// needsMeasurementContext, so callers must check it before use.
        /// </summary>
        public MeasurementLite Measurement { get; set; }

        public bool IsNgcAnalogInput { get; set; }

        /// <summary>
        /// JsonIgnore makes Newtonsoft.Json skip this property both when writing and when reading,
        /// so a value set here does not survive a round trip through JSON.
        /// </summary>
        [JsonIgnore]
        public string ContextPointSubTypeResourceName { get; set; }



        /// <summary>
        /// Parameterless form, which Newtonsoft.Json can use when deserializing; nothing beyond the
        /// base defaults is set.
        /// </summary>
        public MeasurementInstanceLite() : base()
        {
        }

        /// <summary>
        /// Narrowest full overload, with nine values, no measurement name and no context point type
        /// fields; all of them go to the base in the same order.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance,
            string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName) :
            base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName)
        {
        }

        /// <summary>
        /// Takes measurementName right after measurementId and passes it to the base in that same
        /// slot. This reaches a different base overload from the next constructor, which moves the
        /// name to after displayName.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance,
            string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName) :
            base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
        }

        /// <summary>
        /// Takes measurementName sixth but passes it to the base after displayName. Keep this
        /// reordering when editing either of the two constructors that take a name, because each
        /// relies on a different base overload.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, int contextPointTypeId,
            int contextPointSubTypeId) :
            base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId,
                displayName, measurementName, contextPointTypeId, contextPointSubTypeId)
        {
        }

        /// <summary>
        /// Carries only the instance id; every other field is left at the base defaults.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId) : base(measurementInstanceId)
        {
        }

        /// <summary>
        /// Id and context point only; names, source and measurement fields stay at their defaults.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId) : base(measurementInstanceId, contextPointId)
        {
        }

        /// <summary>
        /// Like the previous full overload but adds stuiName after stuiId; the base again receives
        /// the measurement name after displayName.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName,
            int contextPointTypeId, int contextPointSubTypeId) : base(measurementInstanceId, contextPointId, incomingInstance,
            measurementSource, measurementId, stuiTypeId, stuiId, stuiName, instanceId, displayName, measurementName, contextPointTypeId,
            contextPointSubTypeId)
        {
        }

        /// <summary>
        /// Takes contextPointName third, right after contextPointId, and forwards it in that
        /// position. The overloads that take contextPointName near the end reach a different base
        /// overload.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string contextPointName, string incomingInstance,
            string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId,
            string displayName, int contextPointTypeId, int contextPointSubTypeId) : base(measurementInstanceId, contextPointId, contextPointName,
            incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, stuiName, instanceId, displayName, measurementName, contextPointTypeId,
            contextPointSubTypeId)
        {
        }

        /// <summary>
        /// Appends contextPointName and contextPointSubTypeName at the end. Both are strings, so
        /// passing them swapped compiles and stores each one under the other's field.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName) : base(measurementInstanceId,
            contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, stuiName, instanceId, displayName,
            measurementName, contextPointTypeId, contextPointSubTypeId, contextPointName, contextPointSubTypeName)
        {
        }

        /// <summary>
        /// Extends the previous form with originType and sourceApplication, both passed straight to
        /// the base.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName, short originType,
            int sourceApplication) : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId,
            stuiId, stuiName, instanceId, displayName, measurementName, contextPointTypeId, contextPointSubTypeId, contextPointName,
            contextPointSubTypeName, originType, sourceApplication)
        {
        }

        /// <summary>
        /// velrirelNumericsUnitOrSpecies and needsMeasurementContext go only into Measurement, not
        /// to the base. The base call is therefore the same one used by the constructor that takes
        /// the name sixth.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName,
            string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext) : base(measurementInstanceId, contextPointId, incomingInstance,
            measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Uses the five-value MeasurementLite overload, which receives no stuiId and no option
            // group. The id and name are passed separately to the base and to this object, so a
            // later change to one copy leaves the other unchanged.
            Measurement = new MeasurementLite(measurementId, measurementName, velrirelNumericsUnitOrSpecies,
                stuiTypeId, needsMeasurementContext);
        }

        /// <summary>
        /// Adds optionGroupId, which, like the unit string and the context flag, reaches only
        /// Measurement. From here on, Measurement is built with the seven-value MeasurementLite
        /// overload, which also receives stuiId.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName,
            string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext, int? optionGroupId) : base(measurementInstanceId, contextPointId, incomingInstance,
            measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            Measurement = new MeasurementLite(measurementId, measurementName, velrirelNumericsUnitOrSpecies,
                stuiTypeId, stuiId, needsMeasurementContext, optionGroupId);
        }

        /// <summary>
        /// Takes contextPointTypeId between measurementName and stuiTypeId, and sourceId,
        /// originType and sourceApplication at the end. The three source values go to the base, and
        /// the option group goes only to Measurement.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, int contextPointTypeId, short stuiTypeId, int stuiId, short instanceId,
            string displayName, string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext, int? optionGroupId,
            short sourceId, short originType, int sourceApplication) :
            base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, contextPointTypeId,
                stuiTypeId, stuiId, instanceId, displayName, sourceId, originType, sourceApplication)
        {
            Measurement = new MeasurementLite(measurementId, measurementName, velrirelNumericsUnitOrSpecies,
                stuiTypeId, stuiId, needsMeasurementContext, optionGroupId);
        }

        /// <summary>
        /// Has the same argument count as the previous overload but takes stuiName after stuiId
        /// instead of contextPointTypeId; the two are told apart only by their parameter types.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName,
            string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext, int? optionGroupId, short sourceId, short originType, int sourceApplication) :
            base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId,
                stuiId, stuiName, instanceId, displayName, sourceId, originType, sourceApplication)
        {
            Measurement = new MeasurementLite(measurementId, measurementName, velrirelNumericsUnitOrSpecies,
                stuiTypeId, stuiId, needsMeasurementContext, optionGroupId);
        }

        /// <summary>
        /// Puts contextPointName third and sourceId right after measurementSource. The next two
        /// overloads also take sourceId in that spot but move the names to the end.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string contextPointName, string incomingInstance,
            string measurementSource, short sourceId, long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName,
            short instanceId, string displayName, int contextPointTypeId, int contextPointSubTypeId) :
            base(measurementInstanceId, contextPointId, contextPointName, incomingInstance, measurementSource, sourceId, measurementId, stuiTypeId,
                stuiId, stuiName, instanceId, displayName, measurementName, contextPointTypeId, contextPointSubTypeId)
        {
        }

        /// <summary>
        /// Same fields as the previous overload, except that contextPointName moves to the end and
        /// contextPointSubTypeName is added.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            short sourceId, long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId,
            string displayName, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName) :
            base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, sourceId, measurementId, stuiTypeId, stuiId, stuiName,
                instanceId, displayName, measurementName, contextPointTypeId, contextPointSubTypeId, contextPointName, contextPointSubTypeName)
        {
        }

        /// <summary>
        /// Adds originType and sourceApplication to the previous overload. Here sourceId, a short,
        /// comes before measurementId, whereas in the overloads that build Measurement it follows
        /// the option group.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            short sourceId, long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId,
            string displayName, int contextPointTypeId, int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName,
            short originType, int sourceApplication) : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, sourceId, measurementId,
            stuiTypeId, stuiId, stuiName, instanceId, displayName, measurementName, contextPointTypeId, contextPointSubTypeId, contextPointName,
            contextPointSubTypeName, originType, sourceApplication)
        {
        }

        /// <summary>
        /// Takes origin and application without sourceId and without the trailing context point
        /// names.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName,
            int contextPointTypeId, int contextPointSubTypeId, short originType, int sourceApplication) : base(measurementInstanceId, contextPointId,
            incomingInstance,
            measurementSource, measurementId, stuiTypeId, stuiId, stuiName, instanceId, displayName, measurementName,
            contextPointTypeId, contextPointSubTypeId, originType, sourceApplication)
        {
        }

        /// <summary>
        /// The only overload that passes velrirelNumericsUnitOrSpecies, needsMeasurementContext and
        /// optionGroupId to the base constructor as well as into Measurement.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, int contextPointTypeId, short stuiTypeId, int stuiId, string stuiName,
            short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext, int? optionGroupId,
            short sourceId, short originType, int sourceApplication) : base(measurementInstanceId, contextPointId, incomingInstance,
            measurementSource, measurementId, measurementName, contextPointTypeId, stuiTypeId, stuiId, stuiName, instanceId, displayName,
            velrirelNumericsUnitOrSpecies, needsMeasurementContext, optionGroupId, sourceId, originType, sourceApplication)
        {
            Measurement = new MeasurementLite(measurementId, measurementName, velrirelNumericsUnitOrSpecies,
                stuiTypeId, stuiId, needsMeasurementContext, optionGroupId);
        }
        
        /// <summary>
        /// hasCurrency reaches only Measurement, through the eight-value MeasurementLite overload;
        /// a null value is passed on unchanged.
        /// </summary>
        public MeasurementInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource,
            long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName,
            string velrirelNumericsUnitOrSpecies, bool needsMeasurementContext, int? optionGroupId, short sourceId, short originType, 
            int sourceApplication, bool? hasCurrency) : base(measurementInstanceId, contextPointId, incomingInstance,
            measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName, sourceId, originType, sourceApplication)
        {
            Measurement = new MeasurementLite(measurementId, measurementName, velrirelNumericsUnitOrSpecies,
                stuiTypeId, stuiId, needsMeasurementContext, optionGroupId, hasCurrency);
        }
    } // class
} // namespace
