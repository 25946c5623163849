/*
 * Maps a JSON setup object of communication settings, covering an ISP login, a mail server and
 * recipients, a serial scada link, network addressing and modem options, onto string properties.
 */
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Communications
    {
        /// <summary>
        /// The JSON key is setup while the property is named CommunicationsSetup; a missing key
        /// leaves it null.
        /// </summary>
        [JsonProperty("setup")]
        public CommunicationsSetup CommunicationsSetup { get; set; }
    }

    public class CommunicationsSetup
    {
        /// <summary>
        /// Every property carries an explicit JsonProperty with its snake_case key, so renaming a
        /// C# property does not change the JSON; only the attribute string does.
        /// </summary>
        [JsonProperty("controller")]
        public string Controller { get; set; }

        [JsonProperty("isp_username")]
        public string Isp_username { get; set; }

        /// <summary>
        /// Held as plain text in this model and written out unchanged whenever the object is
        /// serialized to JSON.
        /// </summary>
        [JsonProperty("isp_password")]
        public string Isp_password { get; set; }

        [JsonProperty("mailserver")]
        public string Mailserver { get; set; }

        [JsonProperty("mailsender")]
        public string Mailsender { get; set; }

        [JsonProperty("email_addr1")]
        public string Email_addr1 { get; set; }

        [JsonProperty("email_addr2")]
        public string Email_addr2 { get; set; }

        [JsonProperty("email_addr3")]
        public string Email_addr3 { get; set; }

        [JsonProperty("email_server")]
        public string Email_server { get; set; }

        [JsonProperty("notify_alarms")]
        public string Notify_alarms { get; set; }

        [JsonProperty("mail_adv")]
        public string Mail_adv { get; set; }

        [JsonProperty("mail_ndm")]
        public string Mail_ndm { get; set; }

        /// <summary>
        /// The scada address, mode, baud, bits, stop and parity values are strings, so a caller
        /// must parse them before configuring a link.
        /// </summary>
        [JsonProperty("scada_addr")]
        public string Scada_addr { get; set; }

        [JsonProperty("scada_mode")]
        public string Scada_mode { get; set; }

        [JsonProperty("scada_baud")]
        public string Scada_baud { get; set; }

        [JsonProperty("scada_bits")]
        public string Scada_bits { get; set; }

        [JsonProperty("scada_stop")]
        public string Scada_stop { get; set; }

        [JsonProperty("scada_parity")]
        public string Scada_parity { get; set; }

        [JsonProperty("dhcp_en")]
        public string Dhcp_en { get; set; }

        [JsonProperty("email_sel")]
        public string Email_sel { get; set; }

        [JsonProperty("modem_country_code")]
        public string Modem_country_code { get; set; }

        [JsonProperty("ip")]
        public string Ip { get; set; }

        [JsonProperty("snm")]
        public string Snm { get; set; }

        [JsonProperty("gt")]
        public string Gt { get; set; }

        [JsonProperty("dns")]
        public string Dns { get; set; }

        [JsonProperty("isp_commands")]
        public string Isp_commands { get; set; }

        [JsonProperty("isp_access")]
        public string Isp_access { get; set; }
    }
}
