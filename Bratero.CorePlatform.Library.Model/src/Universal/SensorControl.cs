/*
 * Mutable data holder for one sensor-driven control loop. It carries the product identity, the
 * control settings, optional numeric settings, and the lists of Input and Output entries the loop
 * uses.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class SensorControl
    {
        public int? ScId { get; set; }
        public int? RId { get; set; }
        public string ProductName { get; set; }
        public int ProductId { get; set; }
        public int ProductClassTypeId { get; set; }
        public string ControlId { get; set; }
        public string ControlLoopTypeName { get; set; }
        public string ControlType { get; set; }
        public string ControlMethod { get; set; }
        public bool TrasarTaggedPolymer { get; set; }
        public double? SystemVolume { get; set; }
        public bool ProductNonEditable { get; set; }
        public double? ForEvery { get; set; }
        public int? RunsForOutput { get; set; } 
        public List<Input> Inputs { get; set; }
        public List<Output> Outputs { get; set; }

        /// <summary>
        /// Creates both lists empty so entries can be added without a null check; an assignment can
        /// still replace them with null.
        /// </summary>
        public SensorControl()
        {
            Inputs = new List<Input>();
            Outputs = new List<Output>();
        }
    }
}
