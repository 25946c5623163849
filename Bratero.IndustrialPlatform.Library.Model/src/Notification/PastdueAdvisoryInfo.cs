/*
 * Five lists that start empty rather than null, so Add works without a null check; nothing keeps
 * their lengths in step.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class PastdueAdvisoryInfo
    {
        public List<long> measurementId { get; set; } = new List<long>();

        public List<string> measurementName { get; set; } = new List<string>();

        public List<string> portName { get; set; } = new List<string>();

        public List<string> assetName { get; set; } = new List<string>();

        public List<string> frequency { get; set; } = new List<string>();
    }
}
