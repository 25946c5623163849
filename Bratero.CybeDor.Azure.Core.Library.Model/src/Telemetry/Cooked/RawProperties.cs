/*
 * Adds typed properties for processor identity, hub unload time, enqueue time and queue name on
 * top of IngressProperties. Each property reads and writes one string key through the base class's
 * Get/Set helpers for Guid, DateTime or string values, so the values live in the base class's
 * storage and not in fields of this class. The constructors add nothing. Each forwards its
 * arguments to the matching IngressProperties constructor, which covers every pairing of object-
 * or string-valued dictionaries for attachTo and copyFrom. skipEmpty is also passed straight
 * through, with a default of false.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class RawProperties :IngressProperties
    {
        /// <summary>
        /// The key string matches the property name. It is a literal, so renaming the property
        /// leaves the stored key as it is.
        /// </summary>
        public Guid ProcessorGuid
        {
            get
            {
                return GetGuid("ProcessorGuid");
            }
            set
            {
                SetGuid("ProcessorGuid",value);
            }
        }
        /// <summary>
        /// Stored through the DateTime helpers, separately from EnqueueTimeUtc, so the two times
        /// can differ for the same message.
        /// </summary>
        public DateTime HubUnloadTimeUtc
        {
            get
            {
                return GetDateTime("HubUnloadTimeUtc");
            }
            set
            {
                SetDateTime("HubUnloadTimeUtc",value);
            }
        }
        public DateTime EnqueueTimeUtc
        {
            get
            {
                return GetDateTime("EnqueueTimeUtc");
            }
            set
            {
                SetDateTime("EnqueueTimeUtc",value);
            }
        }
        /// <summary>
        /// Unlike the other three properties, this one uses the plain string helpers with no type
        /// conversion.
        /// </summary>
        public string QueueName
        {
            get
            {
                return GetValue("QueueName");
            }
            set
            {
                SetValue("QueueName",value);
            }
        }
        public RawProperties()
            : base()
        {

        }
        public RawProperties(IDictionary<string, object> attachTo) : base(attachTo) { }
        /// <summary>
        /// Like the other overloads, this one passes attachTo to the base constructor.
        /// </summary>
        public RawProperties(IDictionary<string, string> attachTo) : base(attachTo)
        {
        }
        /// <summary>
        /// A source can be given either as another IngressProperties or as a raw dictionary. All
        /// six overloads here hand it to the base class unchanged.
        /// </summary>
        public RawProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty) { }
        public RawProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty) { }
        public RawProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty) { }
        public RawProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty) { }
        public RawProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty) { }
        public RawProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : base(attachTo, copyFrom, skipEmpty) { }
    }
}
