namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using System.Net.Http;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Client of the Envision controller alarms API: the Alarms, Foundation, MultiConfig and OIP
    /// operation groups on one base URI.
    /// </summary>
    public partial class EnvisionContAlarmsApi : ServiceClient<EnvisionContAlarmsApi>, IRestClient
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// Gets or sets json serialization settings.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Gets or sets json deserialization settings.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Credentials that sign every request (a bearer token); null until SetCredentials.
        /// </summary>
        public ServiceClientCredentials Credentials { get; private set; }

        public virtual IAlarmsOperations Alarms { get; private set; }

        public virtual IFoundationOperations Foundation { get; private set; }

        public virtual IMultiConfigOperations MultiConfig { get; private set; }

        public virtual IOIPOperations OIP { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EnvisionContAlarmsApi class.
        /// </summary>
        protected EnvisionContAlarmsApi(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the EnvisionContAlarmsApi class.
        /// </summary>
        /// <param name='baseUri'>
        /// The base URI of the service.
        /// </param>
        public EnvisionContAlarmsApi(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }

        /// <summary>
        /// Sets the credentials that sign every later request.
        /// </summary>
        public void SetCredentials(ServiceClientCredentials credentials)
        {
            Credentials = credentials;
            Credentials?.InitializeServiceClient(this);
        }

        private void Initialize()
        {
            Alarms = new AlarmsOperations(this);
            Foundation = new FoundationOperations(this);
            MultiConfig = new MultiConfigOperations(this);
            OIP = new OIPOperations(this);
            SerializationSettings = RestRequest.NewSerializationSettings();
            DeserializationSettings = RestRequest.NewDeserializationSettings();
        }
    }
}
