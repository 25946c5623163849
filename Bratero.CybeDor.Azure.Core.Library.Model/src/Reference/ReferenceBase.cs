/*
 * Base for reference documents: it gives each one a document type and version and builds document
 * ids and partition keys from a ContextId. Derived types supply the type and version and may
 * override the id prefix, id format and partition format, which the public methods read through
 * virtual properties.
 */
using System;
using System.Globalization;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library.Entity.Reference;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    public abstract class ReferenceBase : DocumentDbBase
    {
        /// <summary>
        /// Only arguments 0 and 2 are used, so context id 42 gives "Reference-42" and the universe
        /// is ignored.
        /// </summary>
        private const string DefaultIdFormat = "{0}-{2}";
        private const string DefaultPartitionFormat = "{2}";
        protected const string DefaultIdPrefix = "Reference";
        protected const int IdModuloDivisor = 1000;

        protected ReferenceBase()
        {
            // These abstract members run before the derived constructor body, so their overrides
            // must not rely on state that body sets.
            DocumentType = DefaultDocumentType;
            Version = new Version(DefaultVersion);
        }

        /// <summary>
        /// StartDate property will have the date for the configuration is active.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End date property will have the date for the configuration is deactive.
        /// </summary>
        public DateTime EndDate { get; set; }

        public ContextId ContextId { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        protected virtual string IdFormat
        {
            get { return DefaultIdFormat; }
        }

        protected virtual string IdPrefix
        {
            get { return DefaultIdPrefix; }
        }

        protected virtual string PartitionFormat
        {
            get { return DefaultPartitionFormat; }
        }

        protected abstract string DefaultDocumentType { get; }
        protected abstract string DefaultVersion { get; }

        public virtual string GetPartition(ContextId context)
        {
            // With the default format only the third argument counts: context id 123456 gives
            // partition "456".
            return string.Format(CultureInfo.InvariantCulture, PartitionFormat, context.Universe, context.Id,
                Math.Abs(context.Id) % IdModuloDivisor);
        }

        public virtual string GetDocumentId(ContextId context)
        {
            return string.Format(CultureInfo.InvariantCulture, IdFormat, IdPrefix, context.Universe.ToString(), context.Id);
        }

        public virtual string GetDocumentId<T>(ContextId context, T segment)
        {
            // The segment goes in as a fourth argument, which the default format ignores, so the
            // result matches the other overload unless IdFormat is overridden. A null
            // reference-type segment throws on ToString.
            return string.Format(CultureInfo.InvariantCulture, IdFormat, IdPrefix, context.Universe.ToString(), context.Id, segment.ToString());
        }
    }
}
