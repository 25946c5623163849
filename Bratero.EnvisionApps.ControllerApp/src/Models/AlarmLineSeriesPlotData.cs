/*
 * One point of an alarm line series: a date and its plotted value.
 */
using System;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class AlarmLineSeriesPlotData
    {
        public DateTime MeasureDate { get; set; }
        public double AlarmPlotValue { get; set; }
    }
}
