/*
 * Generic JSON calls returning T, bearer token replacement, and AppDynamics logging of failed
 * requests.
 */
using System.Threading.Tasks;
 
namespace Bratero.IndustrialApps.Library.AppCore.Services {
 
    /// <summary>
    /// Service Contract for Mobile Client Services
    /// </summary>
    public interface IClientService {
 
        Task<T> GetAsync<T>(string requestUri);
 
        Task<T> PostAsync<T>(string requestUri, object content);
 
        Task<T> PutAsync<T>(string requestUri, object request);
 
        void UpdateToken(string newToken);

        /// <summary>
        /// A null exception means nothing is recorded.
        /// </summary>
        void RecordHttpExceptionToAppD(System.Uri requestUri, System.Exception exception = null);

    }
 
}
