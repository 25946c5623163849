/*
 * Holds one controller's identity, its product, output and control-loop lists, and when its
 * configuration and data files last arrived; the lists start null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator {
    public class ControllerConfigurationLite {
        public long DataSourceCpId { get; set; }
        public string Type { get; set; }
        public string ModelNumber { get; set; }
        public string SerialNumber { get; set; }
        public string SystemName { get; set; }

        public List<Product> Products { get; set; }
        public List<Output> Outputs { get; set; }
        public List<ControlLoopSetting> ControlLoopSettings { get; set; }

        /// <summary>
        /// Nullable so these stay unset when nothing was received, unlike ModifiedOn, which
        /// defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? LastConfigReceivedDateTime { get; set; }
        public DateTime? LastDataFilesReceivedDateTime { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
