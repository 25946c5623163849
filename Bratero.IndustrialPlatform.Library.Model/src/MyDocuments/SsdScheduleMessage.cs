/*
 * Outer message holding SsdMessageBlock entries under ssdMessageBlock, giving the nesting message,
 * then blocks, then configs, then reportUrl.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class SsdScheduleMessage
    {
        [JsonProperty("ssdMessageBlock")]
        public List<SsdMessageBlock> SsdMessageBlock { get; set; }

        public SsdScheduleMessage(List<SsdMessageBlock> ssdMessageBlock)
        {
            this.SsdMessageBlock = ssdMessageBlock;
        }
    }
}
