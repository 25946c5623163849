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
    /// MdeOperations operations.
    /// </summary>
    public partial interface IMdeOperations
    {
        /// <summary>
        /// Gets a list of facilities based upon the search term (term can be facility
        /// address/city/state/soldto/shipto#)
        /// </summary>
        Task<AzureOperationResponse<IList<DisplayFacility>>> GetFacilitiesWithHttpMessagesAsync(string searchTerm = default(string), string impersonationUserId = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the configurations for the specified soldto/shipto
        /// </summary>
        Task<AzureOperationResponse<IList<Configuration>>> GetAccountConfigurationsWithHttpMessagesAsync(string soldTo, string shipTo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the configurations for the specified facility id
        /// </summary>
        Task<AzureOperationResponse<IList<Configuration>>> GetConfigurationsWithHttpMessagesAsync(int facilityId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets mde setup by facility ids
        /// </summary>
        Task<AzureOperationResponse<IList<MdeSetup>>> GetMdeSetupsByFacilityIdsWithHttpMessagesAsync(IList<int?> facilityIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the MDE Configuration for the input facility ids and for all its respective
        /// installations if any
        /// </summary>
        Task<AzureOperationResponse<IList<Configuration>>> GetAllConfigurationsWithHttpMessagesAsync(IList<int?> facilityIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the mde setup for the specified soldto/shipto
        /// </summary>
        Task<AzureOperationResponse<MdeSetup>> GetAccountMdeSetupWithHttpMessagesAsync(string soldTo, string shipTo, int configId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the mde setup for the specified facility id
        /// </summary>
        Task<AzureOperationResponse<MdeSetup>> GetMdeSetupWithHttpMessagesAsync(int facilityId, int configId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets a list of Readings for ReadingCollections
        /// </summary>
        Task<AzureOperationResponse<IList<ReadingCollection>>> GetReadingsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the Reading details for given input list of parameterEntryIds
        /// </summary>
        Task<AzureOperationResponse<IDictionary<string, ReadingCollection>>> GetReadingsByParameterEntryIdsWithHttpMessagesAsync(IList<int?> parameterEntryIds, System.DateTime lastSyncDateTimeUtc, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the list of automatic tanks which are inserted/updated after lastSyncDateTimeUtc
        /// for the given list of facilityIds
        /// </summary>
        Task<AzureOperationResponse<IList<Inventory>>> GetAutomaticTanksByFacilityIdsWithHttpMessagesAsync(IList<int?> facilityIds, System.DateTime lastSyncDateTimeUtc, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the list of automatic tanks Readings which are inserted/updated after
        /// lastSyncDateTimeUtc for the given list of tank ids
        /// </summary>
        Task<AzureOperationResponse<IList<InventoryReading>>> GetAutomaticTanksReadingsWithHttpMessagesAsync(IList<int?> tankIds, System.DateTime lastSyncDateTimeUtc, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Saves the reading.
        /// </summary>
        Task<AzureOperationResponse<string>> SaveReadingsWithHttpMessagesAsync(ReadingCollection readingCollection, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Saves the multiple readings.
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveMultipleReadingsWithHttpMessagesAsync(IList<ReadingCollection> readingCollections, bool? recalculate = default(bool?), UnitOfMeasureType? unitOfMeasureType = default(UnitOfMeasureType?), int? configurationId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Saves the inventory readings which are sent from MDE device
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveInventoryReadingsWithHttpMessagesAsync(IList<InventoryReading> inventoryReadingCollection, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save parameter image file
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveImageToBlobWithHttpMessagesAsync(ParameterImage parameterImage, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save parameter image file in chunks of bytes
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveImageBlobInChunksWithHttpMessagesAsync(ParameterImage parameterImage, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the MDE application current version that is reading from wcf database
        /// (WCFCustomTableMapping - MDEAppConfig)
        /// </summary>
        Task<AzureOperationResponse<string>> GetMDEAppCurrentVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the MDE application force update version that is reading from wcf database
        /// (WCFCustomTableMapping - MDEAppForceUpdateConfig)
        /// </summary>
        Task<AzureOperationResponse<string>> GetMDEAppForceUpdateVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Fetches the list of parameters images need to be uploaded to blob based on the last
        /// modified date provided
        /// </summary>
        Task<AzureOperationResponse<string>> GetRapidBioBlobImagesToUploadWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets parameter options detail for the given input optiongroup id
        /// </summary>
        Task<AzureOperationResponse<IList<ParameterOptionsDetails>>> GetParameterOptionsDetailsByOptionGroupIdWithHttpMessagesAsync(int optionGroupId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets mde code details
        /// </summary>
        Task<AzureOperationResponse<IList<MdeCodeMaster>>> GetMdeCodesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Saves the readings to parameter entry UOM from external datasource UOM
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveMultipleReadingsFromExternalDataSourceWithHttpMessagesAsync(ExternalDataModel externalData, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the external data file upload log - FileStatus, FileReceivedTime, ProcessedTime,
        /// Failure reason
        /// </summary>
        Task<AzureOperationResponse<ExternalDataFileUploadLogs>> GetExternalDataFileUploadLogWithHttpMessagesAsync(string fileName, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
