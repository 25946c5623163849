/*
 * Holds a legacy configuration as raw JSON together with its file name, and supplies the fixed
 * document type, version, ID format and ID prefix that the ReferenceBase overrides require.
 */
using Newtonsoft.Json.Linq;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    public class LegacyConfig : ReferenceBase
    {
        /// <summary>
        /// Kept as an untyped JToken, so JSON of any shape (object, array or scalar) can be stored
        /// without a fixed schema.
        /// </summary>
        public JToken JsonContent { get; set; }
        public string FileName { get; set; }
        #region Legacy Config Specific Values
        protected override string DefaultDocumentType {
            get { return "Bratero.CybeDor.Azure.Core.Library.Model.Reference.LegacyConfig"; }
        }
        protected override string DefaultVersion {
            get { return "1.0.0.0"; }
        }
        protected override string IdFormat {
            // Format placeholders refer to argument positions, so this string uses positions 0, 2
            // and 3 of whatever arguments it is formatted with.
            get { return "{0}-{2}-{3}"; }
        }
        protected override string IdPrefix {
            get { return "Legacy"; }
        }
        #endregion
    }
}
