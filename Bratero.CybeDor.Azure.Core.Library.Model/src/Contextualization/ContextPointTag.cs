namespace Bratero.CybeDor.Azure.Core.Library.Model.Contextualization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Entity.Contextualization;

    /// <summary>Defines a key/value pair to describe a context point (linked asset, port or group).</summary>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Microsoft would prefer suffixes that are not used in Java. See, http://msdn.microsoft.com/en-us/library/ms182241.aspx, but since this project is shared across .Net and Java, this recommendation must be ignored.")]
    public class ContextPointTag : ContextPointTagEntity
    {
        /// <summary>Initializes a new instance of the <see cref="ContextPointTag"/> class.</summary>
        public ContextPointTag()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="ContextPointTag"/> class.</summary>
        /// <param name="tagId">Contextualization tag id.</param>
        /// <param name="contextPointId">ContextPoint id tag is for.</param>
        /// <param name="tagTypeId">TagType this tag is associated with.</param>
        /// <param name="tagName">Name of Tag.</param>
        /// <param name="tagValue">Tag Value.</param>
        /// <param name="modifiedOn">Last modification date in UTC.</param>
        /// <param name="modifiedBy">User that performed the modification.</param>
        public ContextPointTag(long tagId, long contextPointId, int tagTypeId, string tagName, string tagValue, DateTime modifiedOn, long modifiedBy)
            : base(tagId, contextPointId, tagTypeId, tagName, tagValue, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }

        /// <summary>Validates the object. No checks are currently performed.</summary>
        public void Validate()
        {
        }
    }
}
