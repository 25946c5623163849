/*
 * The shape of the release notes data: a list of releases, each with its version, date, title,
 * message and content lines. The lists stay null until set.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// The release notes embedded as ReleaseNotes.json.
    /// </summary>
    public class ReleaseNotes
    {
        public IList<ReleaseDetails> Releases { get; set; }
    }

    public class ReleaseDetails
    {
        public string ReleaseVersion { get; set; }

        public string ReleaseDate { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public IList<string> Content { get; set; }
    }
}
