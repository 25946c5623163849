namespace Bratero.CybeDor.Azure.Core.Library.Model.Contextualization
{
    using System;
    using Entity.Contextualization;

    /// <summary>Defines an alias for a context point. Often used to access legacy contextualization information.</summary>
    public class ContextPointAlias : ContextPointAliasEntity
    {
        /// <summary>Initializes a new instance of the <see cref="ContextPointAlias"/> class.</summary>
        public ContextPointAlias()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="ContextPointAlias"/> class.</summary>
        /// <param name="aliasId">Unique Id for the stored context point alias.</param>
        /// <param name="contextPointId">Unique Id for the context point. Ties this alias to the context point that it represents.</param>
        /// <param name="modifiedOn">Date the alias was last modified in UTC.</param>
        /// <param name="modifiedBy">User id of the person that responded to the change.</param>
        public ContextPointAlias(long aliasId, long contextPointId, DateTime modifiedOn, long modifiedBy)
            : base(aliasId, contextPointId, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }
    }
}
