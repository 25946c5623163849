/*
 * Record mapping an old sold-to and ship-to pair to a new pair, with an id and a creation time,
 * annotated for DataAnnotations validation. The attributes are checked only when a validator such
 * as Validator.TryValidateObject runs; the constructor assigns all values unchecked.
 */
using System.ComponentModel.DataAnnotations;

using DT = System.DateTime;



namespace Bratero.CorePlatform.Library.Entity.Graph
{
    /// <summary>
    ///     <para>Entity Name - DataSourceRemappingEntity</para>
    ///     <para>Type - static</para>
    ///     <para>DB table / sp type - fct_dataSourceRemapping </para>
    ///     <para>Description - data source remapping entity</para>
    /// </summary>
    public class DataSourceRemappingEntity
    {
        /// <summary>
        /// Required on a non-nullable int can never fail, so an id of 0 passes validation.
        /// </summary>
        [Required]
        public int DataSourceRemappingId { get; set; }

        /// <summary>
        /// Fails validation when null, empty, whitespace-only or longer than 50 characters. The
        /// same rule applies to the three other sold-to and ship-to properties.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string OldSoldTo { get; set; }

        [Required]
        [StringLength(50)]
        public string OldShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string NewSoldTo { get; set; }

        [Required]
        [StringLength(50)]
        public string NewShipTo { get; set; }

        /// <summary>
        /// DataType only marks the kind of value for formatting and display; it does not reject any
        /// DateTime.
        /// </summary>
        [Required]
        [DataType(DataType.DateTime)]
        public DT CreatedOn { get; set; }

        public DataSourceRemappingEntity() { }

        /// <summary>
        /// data source remap entity
        /// </summary> 
        #region Constructor
        public DataSourceRemappingEntity(
            int dataSourceRemappingId,
            string oldSoldTo,
            string oldShipTo,
            string newSoldTo,
            string newShipTo,
            DT createdOn)
        {
            DataSourceRemappingId = dataSourceRemappingId;
            OldSoldTo = oldSoldTo;
            OldShipTo = oldShipTo;
            NewSoldTo = newSoldTo;
            NewShipTo = newShipTo;
            CreatedOn = createdOn;
        }
        #endregion 
    }
}
