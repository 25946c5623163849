/*
 * Extends StuiTypeEntity with a list of Stui items. Both constructors hand their values to the
 * base and set nothing else, so Stuis stays null until a caller fills it.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Entity.Stui;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// StuiType Model class
    /// </summary>
    public class StuiType : StuiTypeEntity
    {

        #region Public Properties

        public List<Stui> Stuis { get; set; }

        public StuiType() : base()
        {
        }

        /// <summary>
        /// All nine values, including the display formats and the required flag, are stored by the
        /// base entity.
        /// </summary>
        public StuiType(short stuiTypeId, string stuiTypeName, string displayFormat, string displayFormatSecondary, bool isRequired, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) : base(stuiTypeId, stuiTypeName, displayFormat, displayFormatSecondary, isRequired, createdBy, createdOn, modifiedBy, modifiedOn)
        {
        }
        #endregion

    }
}
