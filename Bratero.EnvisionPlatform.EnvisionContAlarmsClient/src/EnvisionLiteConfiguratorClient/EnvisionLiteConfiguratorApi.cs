namespace Bratero.EnvisionPlatform.EnvisionLiteConfiguratorClient
{
    using System.Net.Http;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using Bratero.EnvisionPlatform.EnvisionContAlarmsClient;

    /// <summary>
    /// Client of the Envision lite configurator API: the MultiConfig operation group (saving a
    /// controller configuration and sending a request to the controller).
    /// </summary>
    public partial class EnvisionLiteConfiguratorApi : ServiceClient<EnvisionLiteConfiguratorApi>, IRestClient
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

        public virtual IMultiConfigOperations MultiConfig { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EnvisionLiteConfiguratorApi class.
        /// </summary>
        protected EnvisionLiteConfiguratorApi(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the EnvisionLiteConfiguratorApi class.
        /// </summary>
        /// <param name='baseUri'>
        /// The base URI of the service.
        /// </param>
        public EnvisionLiteConfiguratorApi(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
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
            MultiConfig = new MultiConfigOperations(this);
            SerializationSettings = RestRequest.NewSerializationSettings();
            DeserializationSettings = RestRequest.NewDeserializationSettings();
        }
    }
}
