/*
 * Holds one action-log entry as three strings set together by the full constructor. The
 * IsLastBoxView flag is set separately.
 */
namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class ActionLog
    {
        public ActionLog()
        { }

        public ActionLog(string actionLogDateTime, string actionLogResponse, string actionLogResponder)
        {
            this.ActionLogDateTime = actionLogDateTime;
            this.ActionLogResponse = actionLogResponse;
            this.ActionLogResponder = actionLogResponder;
        }

        public string ActionLogDateTime { get; set; }

        public string ActionLogResponse { get; set; }

        public string ActionLogResponder { get; set; }

        /// <summary>
        /// Neither constructor sets this flag, so it stays false until assigned.
        /// </summary>
        public bool IsLastBoxView { get; set; }
    }
}
