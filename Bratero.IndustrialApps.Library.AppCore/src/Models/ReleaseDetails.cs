/*
 * One release-notes entry: version, date as text, title, message and a list of content lines.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialApps.Library.AppCore.Models
{
    public class ReleaseDetails
    {
        public string ReleaseVersion { get; set; }

        public string ReleaseDate { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public IList<string> Content { get; set; }

    }
}
