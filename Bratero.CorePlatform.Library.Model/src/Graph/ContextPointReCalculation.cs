/*
 * Parameter set for re-calculating a context point: the point, a secondary point, measurement,
 * Stui and subtype ids, a StartOn/EndBefore window, and calculation and service type codes.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Model for Context Point Re-Calculation
    /// </summary>
    public class ContextPointReCalculation
    {
        public ContextPointReCalculation()
        {

        }
        public long ContextPointId { get; set; }
        public int MeasurementId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public int AssetSubTypeId { get; set; }
        public int PortSubtypeId { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndBefore { get; set; }
        public short CalculationTypeId { get; set; }
        public short ServiceTypeId { get; set; }
        /// <summary>
        /// The only nullable member; the other ids read 0 when unset.
        /// </summary>
        public short? DataSourceGroupId { get; set; }
        public long SecondaryContextPointId { get; set; }
    }
}
