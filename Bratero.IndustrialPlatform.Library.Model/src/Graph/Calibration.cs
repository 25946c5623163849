/*
 * Pairs a calibration value with its date.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class Calibration
    {
        public DateTime CalibrateDate { get; set; }
        public double CalibrateValue { get; set; }
    }
}
