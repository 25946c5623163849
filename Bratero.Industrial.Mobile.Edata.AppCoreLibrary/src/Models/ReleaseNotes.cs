/*
 * Holds the list of release entries, each one a ReleaseDetails.
 */
using System.Collections.Generic;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models
{
    public class ReleaseNotes
    {
        public IList<ReleaseDetails> Releases { get; set; }
    }
}
