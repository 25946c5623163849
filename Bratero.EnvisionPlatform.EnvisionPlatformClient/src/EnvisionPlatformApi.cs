namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using System.Net.Http;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Client of the Envision platform API: the Mde, Foundation, Tco and Assessment
    /// operation groups on one base URI.
    /// </summary>
    public partial class EnvisionPlatformApi : ServiceClient<EnvisionPlatformApi>, IRestClient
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

        public virtual IMdeOperations Mde { get; private set; }

        public virtual IFoundationOperations Foundation { get; private set; }

        public virtual ITcoOperations Tco { get; private set; }

        public virtual IAssessmentOperations Assessment { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EnvisionPlatformApi class.
        /// </summary>
        protected EnvisionPlatformApi(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the EnvisionPlatformApi class.
        /// </summary>
        /// <param name='baseUri'>
        /// The base URI of the service.
        /// </param>
        public EnvisionPlatformApi(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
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
            Mde = new MdeOperations(this);
            Foundation = new FoundationOperations(this);
            Tco = new TcoOperations(this);
            Assessment = new AssessmentOperations(this);
            SerializationSettings = RestRequest.NewSerializationSettings();
            DeserializationSettings = RestRequest.NewDeserializationSettings();
        }
    }
}
