using System;
using Entity = Bratero.CorePlatform.Library.Entity;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Defines Stui.
    /// </summary>
    public class Stui : Entity.Graph.StuiEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Stui"/> class.
        /// </summary>
        public Stui() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Stui"/> class.
        /// </summary>
        /// <param name="stuiId"></param>
        /// <param name="stuiTypeId"></param>
        /// <param name="stuiName"></param>
        /// <param name="resourceName"></param>
        /// <param name="createdBy"></param>
        /// <param name="createdOn"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        public Stui(int stuiId, short stuiTypeId, string stuiName, string resourceName, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) : base(stuiId, stuiTypeId, stuiName, resourceName, createdBy, createdOn, modifiedBy, modifiedOn)
        {

        }
    }
}
