using Bratero.CorePlatform.Library.Base.Notifications;
using Bratero.CorePlatform.Library.Model.Notifications;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    /// <summary>
    /// Type descriptors of the context point, held as strings rather than numeric ids.
    /// </summary>
    public class AdvisoryMsgMeta
    {
        public string cpType { get; set; } // Generic context point type
        public string cpSubType { get; set; } // Generic context point sub type
        /// <summary>
        /// The parent type and parent subtype may be null, for example when the context point has
        /// no parent.
        /// </summary>
        public string? cpParentType { get; set; } // Generic context point parent type
        public string? cpParentSubType { get; set; } // Generic context point parent sub type
        public ApplicationType ApplicationType { get; set; } // Application type
    }
}
