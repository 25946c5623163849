/*
 * Wraps the OIP endpoints of the EnvisionContAlarmsApi service as typed async calls. Each method
 * chooses GET or POST, the route under api/OIP, an optional body and named query values, and
 * returns Client.SendAsync's task unchanged. Optional filters such as duration and the date range
 * are nullable, and the shared request code leaves a null value out of the query. List arguments
 * become repeated query keys. The class holds only the client it was given.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Bratero.EnvisionPlatform.Library.Model.OipModels;
    using Bratero.EnvisionPlatform.Library.Base.Oip;

    /// <summary>
    /// OIPOperations operations: each one names its route (api/OIP/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class OIPOperations : IServiceOperations<EnvisionContAlarmsApi>, IOIPOperations
    {
        /// <summary>
        /// Initializes a new instance of the OIPOperations class.
        /// </summary>
        public OIPOperations(EnvisionContAlarmsApi client)
        {
            // Guarding here lets every operation call Client directly.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionContAlarmsApi
        /// </summary>
        public EnvisionContAlarmsApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<OipAsset>>> GetAssetsWithHttpMessagesAsync(string soldTo, string shipTo, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // soldTo and shipTo are always written as keys. duration, startDate and endDate appear
            // only when they have a value, and dates are written as JSON text through the client's
            // serialization settings with the quotes trimmed off.
            return Client.SendAsync<IList<OipAsset>>(HttpMethod.Get, "api/OIP/GetAssets", null, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo), ("duration", duration), ("startDate", startDate), ("endDate", endDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<OipAsset>>> GetAssetsOfSiteByControllerIdWithHttpMessagesAsync(int controllerId, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // This takes the same optional filters as GetAssets, but the site is chosen by a
            // controller id instead of the soldTo/shipTo pair.
            return Client.SendAsync<IList<OipAsset>>(HttpMethod.Get, "api/OIP/GetAssetsOfSiteByControllerId", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("duration", duration), ("startDate", startDate), ("endDate", endDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<OipUser>>> GetUserDetailsWithHttpMessagesAsync(string soldTo, string shipTo, string searchKeyWord, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // The three strings are sent unchanged, apart from URL escaping; a null keyword drops
            // its key.
            return Client.SendAsync<IList<OipUser>>(HttpMethod.Get, "api/OIP/GetUserDetails", null, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo), ("searchKeyWord", searchKeyWord));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<OipUser>> GetUserByEmailAddressWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // This call has no query values and no body, so the request carries only what
            // customHeaders and the client's credentials add.
            return Client.SendAsync<OipUser>(HttpMethod.Get, "api/OIP/GetUserByEmailAddress", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<RecommendationSet>> GetRecommendationsWithHttpMessagesAsync(string soldTo, string shipTo, System.DateTime startDate, System.DateTime endDate, ActionStatusType actionStatusType, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // Both dates are non-nullable, so they are always sent. actionStatusType is written by
            // its enum member name, not its number.
            return Client.SendAsync<RecommendationSet>(HttpMethod.Get, "api/OIP/GetRecommendations", null, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo), ("startDate", startDate), ("endDate", endDate), ("actionStatusType", actionStatusType));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<RecommendationInstance>> SaveRecommendationsWithHttpMessagesAsync(string soldTo, string shipTo, RecommendationInstance recommendationInstance, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // The instance goes out as the JSON body, while soldTo and shipTo ride in the query.
            // The reply is parsed back into a RecommendationInstance.
            return Client.SendAsync<RecommendationInstance>(HttpMethod.Post, "api/OIP/SaveRecommendations", recommendationInstance, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IDictionary<string, IList<OipAsset>>>> GetAssetsByControllerWithHttpMessagesAsync(string soldTo, string shipTo, IList<string> serialNo, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // Each entry of serialNo becomes its own key, so serial numbers S1 and S2 give
            // serialNo=S1&serialNo=S2. A null or empty list adds no key. The reply is a JSON
            // object read into a dictionary of asset lists.
            return Client.SendAsync<IDictionary<string, IList<OipAsset>>>(HttpMethod.Get, "api/OIP/GetAssetsByController", null, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo), ("serialNo", serialNo), ("duration", duration), ("startDate", startDate), ("endDate", endDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IDictionary<string, IList<OipAsset>>>> GetAssetsByControllerIdWithHttpMessagesAsync(int controllerId, int? duration = default, System.DateTime? startDate = default, System.DateTime? endDate = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // This returns the same dictionary shape as GetAssetsByController, selected by a
            // single controller id instead of customer keys and serial numbers.
            return Client.SendAsync<IDictionary<string, IList<OipAsset>>>(HttpMethod.Get, "api/OIP/GetAssetsByControllerId", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("duration", duration), ("startDate", startDate), ("endDate", endDate));
        }
    }
}
