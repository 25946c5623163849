/*
 * Pairs a string identifier with a DesignType and has no behavior of its own.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.Omni;

namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class Design
    {
        public string Id { get; set; }
        public DesignType DesignType { get; set; }
    }
}
