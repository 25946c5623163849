/*
 * Wraps a list of AlarmEventInstance records as the content type of RawEvent.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class AlarmEventContent
    {
        public List<AlarmEventInstance> E { get; set; }
    }
}
