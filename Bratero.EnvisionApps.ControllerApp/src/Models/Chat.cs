/*
 * One conversational-UI chat message: Telerik Author, text and MessageType, plus nullable ids
 * tying it to a chat, user and alarm log.
 */
using System;
using Telerik.XamarinForms.ConversationalUI;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class Chat
    {
        public int? ChatId { get; set; }
        public int? ChatUserBy { get; set; }
        public int ChatHistoryID { get; set; }
        public int? ContAlarmLogId { get; set; }
        /// <summary>
        /// Stamped from local DateTime.Now when the object is created, formatted by DisplayFormats,
        /// unless the caller overwrites it.
        /// </summary>
        public string ReceivedAt { get; set; } = DisplayFormats.ToBrateroDateTimeFormat(DateTime.Now);
        public Author Author { get; set; }
        public string Text { get; set; }
        public MessageType Type { get; set; }
    }
}
