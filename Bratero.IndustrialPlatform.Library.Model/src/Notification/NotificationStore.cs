/*
 * Names three templates, for body, subject and table, each by a name and a path; nothing here
 * checks the paths or ties a name to its path.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationStore
    {
        public string BodyTemplateName { get; set; }
        public string BodyTemplatePath { get; set; }
        public string SubjectTemplateName { get; set; }
        public string SubjectTemplatePath { get; set; }
        public string TableTemplateName { get; set; }
        public string TableTemplatePath { get; set; }
    }
}
