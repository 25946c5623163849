/*
 * Describes one release with its version and date as strings, a title, a message and a list of
 * content lines.
 */
using System.Collections.Generic;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models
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
