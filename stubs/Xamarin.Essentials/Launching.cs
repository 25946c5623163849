// Stand-in for Xamarin.Essentials Email and Browser: what the app hands to the mail and browser apps is
// written to the data folder ("outbox" for composed mails, "browser.log" for opened addresses).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class EmailAttachment
    {
        public EmailAttachment(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> To { get; set; } = new List<string>();

        public List<EmailAttachment> Attachments { get; set; } = new List<EmailAttachment>();
    }

    public static class Email
    {
        /// <summary>Writes the mail to outbox/mail-N.txt and copies its attachments beside it.</summary>
        public static Task ComposeAsync(EmailMessage message)
        {
            var outbox = EssentialsHost.PathOf("outbox");
            Directory.CreateDirectory(outbox);
            string stem = "mail-" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
            var lines = new List<string>
            {
                "To: " + string.Join(", ", message.To),
                "Subject: " + message.Subject,
                string.Empty,
                message.Body ?? string.Empty
            };
            foreach (var attachment in message.Attachments)
            {
                if (!File.Exists(attachment.FullPath)) throw new FileNotFoundException("Attachment not found.", attachment.FullPath);
                var copy = Path.Combine(outbox, stem + "-" + Path.GetFileName(attachment.FullPath));
                File.Copy(attachment.FullPath, copy, true);
                lines.Add("Attachment: " + copy);
            }
            File.WriteAllLines(Path.Combine(outbox, stem + ".txt"), lines);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        /// <summary>Appends the address to browser.log; true as the browser was opened.</summary>
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            File.AppendAllText(EssentialsHost.PathOf("browser.log"), uri + Environment.NewLine);
            return Task.FromResult(true);
        }
    }
}
