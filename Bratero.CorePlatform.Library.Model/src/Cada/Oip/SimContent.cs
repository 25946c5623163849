/*
 * Wraps SimHardware. The constructor creates one, so Hardware starts out non-null.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.Oip
{
    public class SimContent
    {
        public SimHardware Hardware { get; set; }

        public SimContent()
        {
            Hardware = new SimHardware();
        }
    }
}
