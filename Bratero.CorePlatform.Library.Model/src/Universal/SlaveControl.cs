/*
 * Describes a master or leader tag that drives a set of slave products, each with its own output
 * tag and optional ratio.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class SlaveControl
    {
        public string MasterTag { get; set; }
        public string LeaderTag { get; set; }
        public string ControlType { get; set; }

        public List<Slave> Slaves { get; set; }
        /// <summary>
        /// Starts Slaves empty so entries can be added straight away.
        /// </summary>
        public SlaveControl()
        {
            Slaves = new List<Slave>();
        }

        public class Slave
        {
            public string ProductName { get; set; }
            public bool ProductNonEditable { get; set; }
            public int ProductId { get; set; }
            /// <summary>
            /// Nullable, so an absent ratio stays distinct from zero.
            /// </summary>
            public double? Ratio { get; set; }
            public string OutputTag { get; set; }
            public int ProductClassTypeId { get; set; }
        }
    }
}
