/*
 * HTTP destination and proxy settings: a direct URL, a proxy URL, flags for using the proxy and
 * for proxy authentication, and the proxy credentials.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class HttpEndpointConfig
    {
        public string? DestinationUrl { get; set; }

        public string? ProxyDestinationUrl { get; set; }

        public bool UseProxy { get; set; }

        public bool UseProxyAuthentication { get; set; }

        public string? ProxyUsername { get; set; }

        public string? ProxyKey { get; set; }
    }
}
