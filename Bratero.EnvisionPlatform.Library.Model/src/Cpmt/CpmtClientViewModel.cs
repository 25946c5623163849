using Bratero.CybeDor.Azure.Core.Library.Model.Reference;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked;

namespace Bratero.EnvisionPlatform.Library.Model.Cpmt
{
    /// <summary>
    /// Model for CpmtClientViewModel
    /// </summary>
    public class CpmtClientViewModel
    {
        /// <summary>
        /// CpmtData
        /// </summary>
        public CpmtData CpmtData { get; set; }

        /// <summary>
        /// CpmtDesign
        /// </summary>
        public CpmtDesign CpmtDesign { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cpmtData"></param>
        /// <param name="cpmtDesign"></param>
        public CpmtClientViewModel(CpmtData cpmtData, CpmtDesign cpmtDesign)
        {
            // Both references are stored as given. Null is accepted for either one.
            CpmtData = cpmtData;
            CpmtDesign = cpmtDesign;
        }
    }
}
