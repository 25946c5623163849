/*
 * Container for the list of release entries in release notes.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialApps.Library.AppCore.Models
{
    public class ReleaseNotes
    {
        public IList<ReleaseDetails> Releases { get; set; }
    }
}
