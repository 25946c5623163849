/*
 * Implements IMdeOperations as thin wrappers. Each method returns the task from the single
 * EnvisionPlatformApi given to the constructor. It calls that client's SendAsync with an HTTP
 * verb, a route, an optional body, the caller's headers and cancellation token, and zero or more
 * name/value pairs. Read operations use GET with a null body and carry their inputs only as pairs.
 * Save operations use POST and send their model as the body. No method awaits, validates arguments
 * or alters the response, so serialization, errors and the AzureOperationResponse contents all
 * come from SendAsync.
 */
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.EnvisionPlatform.Library.Model.Mde;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Microsoft.Rest.Azure;
using System.Net.Http;

namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    /// <summary>
    /// MdeOperations operations: each one names its route (api/Mde/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class MdeOperations : IServiceOperations<EnvisionPlatformApi>, IMdeOperations
    {
        /// <summary>
        /// Initializes a new instance of the MdeOperations class.
        /// </summary>
        public MdeOperations(EnvisionPlatformApi client)
        {
            // A null client is rejected here, so the operations below can call Client.SendAsync
            // without checks of their own; otherwise the failure would surface only at the first
            // request, as a NullReferenceException.
            if (client == null)
            {
                // The argument name is a string literal, so it does not follow the parameter if
                // that is renamed.
                throw new System.ArgumentNullException("client");
            }
            // Client has a private setter and is assigned only here, so every operation on this
            // instance uses the same EnvisionPlatformApi.
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionPlatformApi
        /// </summary>
        public EnvisionPlatformApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<DisplayFacility>>> GetFacilitiesWithHttpMessagesAsync(string searchTerm = default(string), string impersonationUserId = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both values are strings defaulting to null, and nothing here checks them. The
            // literal in each pair, not the C# parameter name, is what SendAsync receives, so
            // renaming a parameter leaves the request unchanged.
            return Client.SendAsync<IList<DisplayFacility>>(HttpMethod.Get, "api/Mde/GetFacilities", null, customHeaders, cancellationToken, ("searchTerm", searchTerm), ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Configuration>>> GetAccountConfigurationsWithHttpMessagesAsync(string soldTo, string shipTo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // soldTo and shipTo have no defaults, but null or empty values are not rejected; they
            // pass straight through as two pairs.
            return Client.SendAsync<IList<Configuration>>(HttpMethod.Get, "api/Mde/GetAccountConfigurations", null, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Configuration>>> GetConfigurationsWithHttpMessagesAsync(int facilityId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // facilityId is a non-nullable int, so a value is always passed; for example,
            // GetConfigurations(42) yields the single pair ("facilityId", 42).
            return Client.SendAsync<IList<Configuration>>(HttpMethod.Get, "api/Mde/GetConfigurations", null, customHeaders, cancellationToken, ("facilityId", facilityId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<MdeSetup>>> GetMdeSetupsByFacilityIdsWithHttpMessagesAsync(IList<int?> facilityIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole IList<int?> is one pair value, and the body stays null even for a long
            // list. How the list and any null entries become query text is decided by SendAsync.
            return Client.SendAsync<IList<MdeSetup>>(HttpMethod.Get, "api/Mde/GetMdeSetupsByFacilityIds", null, customHeaders, cancellationToken, ("facilityIds", facilityIds));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Configuration>>> GetAllConfigurationsWithHttpMessagesAsync(IList<int?> facilityIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses the same facilityIds pair as GetMdeSetupsByFacilityIds but a different route
            // and result type, so one id list can feed both calls.
            return Client.SendAsync<IList<Configuration>>(HttpMethod.Get, "api/Mde/GetAllConfigurations", null, customHeaders, cancellationToken, ("facilityIds", facilityIds));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<MdeSetup>> GetAccountMdeSetupWithHttpMessagesAsync(string soldTo, string shipTo, int configId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Three pairs are passed in the order soldTo, shipTo, configId; for example, ("A1",
            // "B2", 7) becomes ("soldTo", "A1"), ("shipTo", "B2"), ("configId", 7).
            return Client.SendAsync<MdeSetup>(HttpMethod.Get, "api/Mde/GetAccountMdeSetup", null, customHeaders, cancellationToken, ("soldTo", soldTo), ("shipTo", shipTo), ("configId", configId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<MdeSetup>> GetMdeSetupWithHttpMessagesAsync(int facilityId, int configId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Has the same MdeSetup result as GetAccountMdeSetup, but the facility is named by an
            // int id instead of a soldTo/shipTo pair.
            return Client.SendAsync<MdeSetup>(HttpMethod.Get, "api/Mde/GetMdeSetup", null, customHeaders, cancellationToken, ("facilityId", facilityId), ("configId", configId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ReadingCollection>>> GetReadingsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No pairs follow the cancellation token, so only the route and headers describe this
            // request.
            return Client.SendAsync<IList<ReadingCollection>>(HttpMethod.Get, "api/Mde/GetReadings", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IDictionary<string, ReadingCollection>>> GetReadingsByParameterEntryIdsWithHttpMessagesAsync(IList<int?> parameterEntryIds, System.DateTime lastSyncDateTimeUtc, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The result is read as a string-keyed dictionary. lastSyncDateTimeUtc is a
            // non-nullable DateTime, so a value is always passed; its text format is left to
            // SendAsync.
            return Client.SendAsync<IDictionary<string, ReadingCollection>>(HttpMethod.Get, "api/Mde/GetReadingsByParameterEntryIds", null, customHeaders, cancellationToken, ("parameterEntryIds", parameterEntryIds), ("lastSyncDateTimeUtc", lastSyncDateTimeUtc));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Inventory>>> GetAutomaticTanksByFacilityIdsWithHttpMessagesAsync(IList<int?> facilityIds, System.DateTime lastSyncDateTimeUtc, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Has the same two-pair shape as GetReadingsByParameterEntryIds: an id list plus the
            // non-nullable lastSyncDateTimeUtc.
            return Client.SendAsync<IList<Inventory>>(HttpMethod.Get, "api/Mde/GetAutomaticTanksByFacilityIds", null, customHeaders, cancellationToken, ("facilityIds", facilityIds), ("lastSyncDateTimeUtc", lastSyncDateTimeUtc));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<InventoryReading>>> GetAutomaticTanksReadingsWithHttpMessagesAsync(IList<int?> tankIds, System.DateTime lastSyncDateTimeUtc, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The pair is named "tankIds", so this list holds tank ids, even though it has the
            // same int? element type as the facility id lists.
            return Client.SendAsync<IList<InventoryReading>>(HttpMethod.Get, "api/Mde/GetAutomaticTanksReadings", null, customHeaders, cancellationToken, ("tankIds", tankIds), ("lastSyncDateTimeUtc", lastSyncDateTimeUtc));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> SaveReadingsWithHttpMessagesAsync(ReadingCollection readingCollection, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends readingCollection as the POST body with no pairs. The response is read as a
            // string, unlike the bool? of the other save operations.
            return Client.SendAsync<string>(HttpMethod.Post, "api/Mde/SaveReadings", readingCollection, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveMultipleReadingsWithHttpMessagesAsync(IList<ReadingCollection> readingCollections, bool? recalculate = default(bool?), UnitOfMeasureType? unitOfMeasureType = default(UnitOfMeasureType?), int? configurationId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The list goes in the body and the three options go as pairs. All three default to
            // null, so a call with only the list still passes three pairs whose values are null.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Mde/SaveMultipleReadings", readingCollections, customHeaders, cancellationToken, ("recalculate", recalculate), ("unitOfMeasureType", unitOfMeasureType), ("configurationId", configurationId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveInventoryReadingsWithHttpMessagesAsync(IList<InventoryReading> inventoryReadingCollection, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A body-only POST; the list is sent as given, even when empty, since its count is not
            // checked.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Mde/SaveInventoryReadings", inventoryReadingCollection, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveImageToBlobWithHttpMessagesAsync(ParameterImage parameterImage, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends one ParameterImage as the body; this client neither splits nor encodes the
            // image data.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Mde/SaveImageToBlob", parameterImage, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveImageBlobInChunksWithHttpMessagesAsync(ParameterImage parameterImage, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Identical to SaveImageToBlob apart from the route; both take one ParameterImage per
            // call.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Mde/SaveImageBlobInChunks", parameterImage, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetMDEAppCurrentVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // platform defaults to null and is the only pair. The version comes back as a raw
            // string and is not parsed here.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Mde/GetMDEAppCurrentVersion", null, customHeaders, cancellationToken, ("platform", platform));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetMDEAppForceUpdateVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Has the same shape as GetMDEAppCurrentVersion on a separate route, so the current
            // and force-update versions take two requests.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Mde/GetMDEAppForceUpdateVersion", null, customHeaders, cancellationToken, ("platform", platform));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetRapidBioBlobImagesToUploadWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes only headers and token, and returns a plain string rather than a typed list.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Mde/GetRapidBioBlobImagesToUpload", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ParameterOptionsDetails>>> GetParameterOptionsDetailsByOptionGroupIdWithHttpMessagesAsync(int optionGroupId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // optionGroupId is a required int and is passed as the only pair.
            return Client.SendAsync<IList<ParameterOptionsDetails>>(HttpMethod.Get, "api/Mde/GetParameterOptionsDetailsByOptionGroupId", null, customHeaders, cancellationToken, ("optionGroupId", optionGroupId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<MdeCodeMaster>>> GetMdeCodesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No pairs are sent; the result is read as a list of MdeCodeMaster.
            return Client.SendAsync<IList<MdeCodeMaster>>(HttpMethod.Get, "api/Mde/GetMdeCodes", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveMultipleReadingsFromExternalDataSourceWithHttpMessagesAsync(ExternalDataModel externalData, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST with the ExternalDataModel as the body and no pairs.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Mde/SaveMultipleReadingsFromExternalDataSource", externalData, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<ExternalDataFileUploadLogs>> GetExternalDataFileUploadLogWithHttpMessagesAsync(string fileName, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // fileName has no default but is not checked for null. It is the only pair, and the
            // result is a single ExternalDataFileUploadLogs object, not a list.
            return Client.SendAsync<ExternalDataFileUploadLogs>(HttpMethod.Get, "api/Mde/GetExternalDataFileUploadLog", null, customHeaders, cancellationToken, ("fileName", fileName));
        }
    }
}
