namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Bratero.EnvisionPlatform.Library.Model.OipModels;
    using Bratero.EnvisionPlatform.Library.Base.Oip;
    
    public interface IOIPOperations
    {
        /// <summary>
        /// Gets assets with alarms
        /// </summary>
        /// <param name='soldTo'>
        /// </param>
        /// <param name='shipTo'>
        /// </param>
        /// <param name='duration'>
        /// </param>
        /// <param name='startDate'>
        /// </param>
        /// <param name='endDate'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<IList<OipAsset>>> GetAssetsWithHttpMessagesAsync(string soldTo, string shipTo, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets assets of shipTo by controller Id
        /// </summary>
        /// <param name='controllerId'>
        /// </param>
        /// <param name='duration'>
        /// </param>
        /// <param name='startDate'>
        /// </param>
        /// <param name='endDate'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<IList<OipAsset>>> GetAssetsOfSiteByControllerIdWithHttpMessagesAsync(int controllerId, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets user details
        /// </summary>
        /// <param name='soldTo'>
        /// </param>
        /// <param name='shipTo'>
        /// </param>
        /// <param name='searchKeyWord'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<IList<OipUser>>> GetUserDetailsWithHttpMessagesAsync(string soldTo, string shipTo, string searchKeyWord, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets user details by emailAddress
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<OipUser>> GetUserByEmailAddressWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets recommendations
        /// </summary>
        /// <param name='soldTo'>
        /// </param>
        /// <param name='shipTo'>
        /// </param>
        /// <param name='startDate'>
        /// </param>
        /// <param name='endDate'>
        /// </param>
        /// <param name='actionStatusType'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<RecommendationSet>> GetRecommendationsWithHttpMessagesAsync(string soldTo, string shipTo, System.DateTime startDate, System.DateTime endDate, ActionStatusType actionStatusType, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Save recommendations
        /// </summary>
        /// <param name='soldTo'>
        /// </param>
        /// <param name='shipTo'>
        /// </param>
        /// <param name='recommendationInstance'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<RecommendationInstance>> SaveRecommendationsWithHttpMessagesAsync(string soldTo, string shipTo, RecommendationInstance recommendationInstance, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets assets with alarms by controller
        /// </summary>
        /// <param name='soldTo'>
        /// </param>
        /// <param name='shipTo'>
        /// </param>
        /// <param name='serialNo'>
        /// </param>
        /// <param name='duration'>
        /// </param>
        /// <param name='startDate'>
        /// </param>
        /// <param name='endDate'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<IDictionary<string, IList<OipAsset>>>> GetAssetsByControllerWithHttpMessagesAsync(string soldTo, string shipTo, IList<string> serialNo, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets assets of shipTo by controller Id
        /// </summary>
        /// <param name='controllerId'>
        /// </param>
        /// <param name='duration'>
        /// </param>
        /// <param name='startDate'>
        /// </param>
        /// <param name='endDate'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        Task<AzureOperationResponse<IDictionary<string, IList<OipAsset>>>> GetAssetsByControllerIdWithHttpMessagesAsync(int controllerId, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);
    }
}
