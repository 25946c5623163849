namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    /// <summary>
    /// OBC connectivity config list.
    /// </summary>
    public class ObcConnectivityConfigList
    {
        /// <summary>
        /// The parameterless constructor leaves every field null, which lets serializers build the
        /// object.
        /// </summary>
        public ObcConnectivityConfigList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObcConnectivityConfigList"/> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="serailNo">serail no.</param>
        /// <param name="dns">dns.</param>
        /// <param name="setupIp">setup ip.</param>
        /// <param name="setupGt">setup gt.</param>
        /// <param name="dhcp">dhcp.</param>
        /// <param name="mailSender">mail sender.</param>
        /// <param name="emailServer">email server.</param>
        /// <param name="scadaAddr">scada addr.</param>
        /// <param name="scadaBaud">scada baud.</param>
        /// <param name="scadaMode">scada mode.</param>
        public ObcConnectivityConfigList(string id, string serailNo, string dns, string setupIp, string setupGt, string dhcp, string mailSender, string emailServer, string scadaAddr, string scadaBaud, string scadaMode)
        {
            // Every value, ScadaBaud and Dhcp included, is stored as a string with no conversion.
            // Any numeric or on/off meaning has to be parsed by the caller.
            this.Id = id;
            // The property is spelled SerailNo, not SerialNo. Name-based mapping has to use this
            // exact spelling, so correcting it breaks any copy that matches it by name.
            this.SerailNo = serailNo;
            this.Dns = dns;
            this.SetupIp = setupIp;
            this.SetupGt = setupGt;
            this.Dhcp = dhcp;
            this.MailSender = mailSender;
            this.EmailServer = emailServer;
            this.ScadaAddr = scadaAddr;
            // ScadaBaud is text. A value that is not a number is accepted and stored.
            this.ScadaBaud = scadaBaud;
            this.ScadaMode = scadaMode;
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id
        {
            // Id is kept apart from SerailNo, and nothing here makes them agree.
            get; set;
        }

        /// <summary>
        /// Gets or sets the serail no.
        /// </summary>
        public string SerailNo
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the dns.
        /// </summary>
        public string Dns
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the setup ip.
        /// </summary>
        public string SetupIp
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the setup gt.
        /// </summary>
        public string SetupGt
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the dhcp.
        /// </summary>
        public string Dhcp
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the mail sender.
        /// </summary>
        public string MailSender
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the email server.
        /// </summary>
        public string EmailServer
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scada addr.
        /// </summary>
        public string ScadaAddr
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scada baud.
        /// </summary>
        public string ScadaBaud
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scada mode.
        /// </summary>
        public string ScadaMode
        {
            get; set;
        }
    }
}
