/*
 * Same shape as PastdueAdvisoryInfo: five lists initialised empty, with no rule keeping their
 * lengths equal.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class ReminderAdvisoryInfo
    {
        public List<long> measurementId { get; set; } = new List<long>();

        public List<string> measurementName { get; set; } = new List<string>();

        public List<string> portName { get; set; } = new List<string>();

        public List<string> assetName { get; set; } = new List<string>();

        public List<string> frequency { get; set; } = new List<string>();
    }
}
