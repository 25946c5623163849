using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.EnvisionPlatform.Library.Model.Mde;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Microsoft.Rest.Azure;

namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    /// <summary>
    /// Each operation has a blocking overload and an async overload. Both delegate to the matching
    /// WithHttpMessagesAsync member of IMdeOperations, drop the response headers and return only
    /// the body.
    /// </summary>
    public static class MdeOperationsExtensions
    {
        /// <summary>
        /// Gets a list of facilities based upon the search term (term can be facility address/city/state/soldto/shipto#)
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='searchTerm'>
        /// </param>
        public static IList<DisplayFacility> GetFacilities(this IMdeOperations operations, string searchTerm = default(string), string impersonationUserId = default(string))
        {
            // Runs the async call on the thread pool through TaskScheduler.Default, so blocking
            // here does not wait on a captured UI or request context; calling the async method and
            // blocking on it directly from such a context could deadlock.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetFacilitiesAsync(searchTerm, impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets a list of facilities based upon the search term (term can be facility
        /// address/city/state/soldto/shipto#)
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='searchTerm'>
        /// Optional. Search string that should match with the given customer If not given all the
        /// customers will be fetched
        /// </param>
        /// <param name='impersonationUserId'>
        /// Optional. User Identifier to specify the Selling Company (wsid) for external service
        /// (outbound channel) calls
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns the list of display facilities
        /// </return>
        public static async Task<IList<DisplayFacility>> GetFacilitiesAsync(this IMdeOperations operations, string searchTerm = default(string), string impersonationUserId = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Passes null for the custom headers, so no extra request headers are sent.
            using (var _result = await operations.GetFacilitiesWithHttpMessagesAsync(searchTerm, impersonationUserId, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is already deserialized when the response returns, so it stays usable
                // after the using block disposes the response and its HTTP message. Headers and
                // status are not exposed to the caller.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the configurations for the specified soldto/shipto
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='soldTo'>
        /// Sold To
        /// </param>
        /// <param name='shipTo'>
        /// Ship To
        /// </param>
        public static IList<Configuration> GetAccountConfigurations(this IMdeOperations operations, string soldTo, string shipTo)
        {
            // Blocks on the thread pool like GetFacilities. soldTo and shipTo are captured by the
            // closure; the call cannot be cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetAccountConfigurationsAsync(soldTo, shipTo), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the configurations for the specified soldto/shipto
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='soldTo'>
        /// Sold To
        /// </param>
        /// <param name='shipTo'>
        /// Ship To
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns the list of configurations
        /// </return>
        public static async Task<IList<Configuration>> GetAccountConfigurationsAsync(this IMdeOperations operations, string soldTo, string shipTo, CancellationToken cancellationToken = default(CancellationToken))
        {
            // soldTo and shipTo are forwarded as given, with no null or empty check on this side.
            using (var _result = await operations.GetAccountConfigurationsWithHttpMessagesAsync(soldTo, shipTo, null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed on exit; the list returned here is the deserialized
                // body and outlives it.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the configurations for the specified facility id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// Facility Id
        /// </param>
        public static IList<Configuration> GetConfigurations(this IMdeOperations operations, int facilityId)
        {
            // Blocking wrapper; facilityId is a non-nullable int, so a value is always sent.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetConfigurationsAsync(facilityId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the configurations for the specified facility id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// Facility Id
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns the list of configurations
        /// </return>
        public static async Task<IList<Configuration>> GetConfigurationsAsync(this IMdeOperations operations, int facilityId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No custom headers; the caller's token flows through to the HTTP call.
            using (var _result = await operations.GetConfigurationsWithHttpMessagesAsync(facilityId, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the body is returned; the status code and headers are discarded with the
                // disposed response.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets mde setup by facility ids
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// Facility Ids for which need MDE setup to get configuration names only
        /// </param>
        public static IList<MdeSetup> GetMdeSetupsByFacilityIds(this IMdeOperations operations, IList<int?> facilityIds)
        {
            // Blocking wrapper. The list reference is captured, not copied, so changes the caller
            // makes to it before the request is serialized would be seen.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetMdeSetupsByFacilityIdsAsync(facilityIds), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets mde setup by facility ids
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// Facility Ids for which need MDE setup to get configuration names only
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns the list of MdeSetup
        /// </return>
        public static async Task<IList<MdeSetup>> GetMdeSetupsByFacilityIdsAsync(this IMdeOperations operations, IList<int?> facilityIds, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The list element type is int?, so null entries can be sent; they are forwarded
            // unchanged.
            using (var _result = await operations.GetMdeSetupsByFacilityIdsWithHttpMessagesAsync(facilityIds, null, cancellationToken).ConfigureAwait(false))
            {
                // Body only, returned after the response is disposed.
                return _result.Body;
            }
        }


        /// <summary>
        /// Gets the MDE Configuration for the input facility ids and for all its respective
        /// installations if any
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// Facility Ids for which need MDE setup to get all the configurations for the given
        /// facilityids along with its installations
        /// </param>
        public static IList<Configuration> GetAllConfigurations(this IMdeOperations operations, IList<int?> facilityIds)
        {
            // Blocking wrapper over GetAllConfigurationsAsync; the facilityIds list is captured by
            // reference.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetAllConfigurationsAsync(facilityIds), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the MDE Configuration for the input facility ids and for all its respective
        /// installations if any
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// Facility Ids for which need MDE setup to get all the configurations for the given
        /// facilityids along with its installations
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns the list of Configurations
        /// </return>
        public static async Task<IList<Configuration>> GetAllConfigurationsAsync(this IMdeOperations operations, IList<int?> facilityIds, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forwards facilityIds, including any null entries, without filtering or
            // de-duplication.
            using (var _result = await operations.GetAllConfigurationsWithHttpMessagesAsync(facilityIds, null, cancellationToken).ConfigureAwait(false))
            {
                // Body only; the response is disposed on return.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the mde setup for the specified soldto/shipto
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='soldTo'>
        /// sold to
        /// </param>
        /// <param name='shipTo'>
        /// ship to
        /// </param>
        /// <param name='configId'>
        /// config id
        /// </param>
        public static MdeSetup GetAccountMdeSetup(this IMdeOperations operations, string soldTo, string shipTo, int configId)
        {
            // Blocking wrapper; all three arguments are captured, and the call cannot be
            // cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetAccountMdeSetupAsync(soldTo, shipTo, configId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the mde setup for the specified soldto/shipto
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='soldTo'>
        /// sold to
        /// </param>
        /// <param name='shipTo'>
        /// ship to
        /// </param>
        /// <param name='configId'>
        /// config id
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<MdeSetup> GetAccountMdeSetupAsync(this IMdeOperations operations, string soldTo, string shipTo, int configId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // configId is a non-nullable int; soldTo and shipTo are not checked here.
            using (var _result = await operations.GetAccountMdeSetupWithHttpMessagesAsync(soldTo, shipTo, configId, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the single deserialized setup, or whatever the body deserialized to,
                // without inspecting it.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the mde setup for the specified facility id 
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// Facility Id (not null)
        /// </param>
        /// <param name='configId'>
        /// Configuration (not null)
        /// </param>

        public static MdeSetup GetMdeSetup(this IMdeOperations operations, int facilityId, int configId)
        {
            // Blocking wrapper; facilityId and configId are value types, which matches the "not
            // null" note on them.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetMdeSetupAsync(facilityId, configId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the mde setup for the specified facility id 
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// Facility Id (not null)
        /// </param>
        /// <param name='configId'>
        /// Configuration (not null)
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<MdeSetup> GetMdeSetupAsync(this IMdeOperations operations, int facilityId, int configId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both ids are forwarded unchanged; there is no range check on this side.
            using (var _result = await operations.GetMdeSetupWithHttpMessagesAsync(facilityId, configId, null, cancellationToken).ConfigureAwait(false))
            {
                // Body only; the response is disposed when the using block ends.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets a list of Readings for ReadingCollections
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static IList<ReadingCollection> GetReadings(this IMdeOperations operations)
        {
            // Blocking wrapper with no arguments beyond the operations group; it cannot be
            // cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetReadingsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets a list of Readings for ReadingCollections
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<IList<ReadingCollection>> GetReadingsAsync(this IMdeOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The first argument is the custom header collection and is always null here.
            using (var _result = await operations.GetReadingsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the deserialized list; the response is released on exit.
                return _result.Body;
            }
        }
        /// <summary>
        /// Gets the Reading details for given input list of parameterEntryIds
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='parameterEntryIds'>
        /// Input list of Parameter entry ids
        /// </param>
        /// <param name='lastSyncDateTimeUtc'>
        /// Last sync date where we need the readings which are inserted/updated afetr that date
        /// </param>

        public static IDictionary<string, ReadingCollection> GetReadingsByParameterEntryIds(this IMdeOperations operations, IList<int?> parameterEntryIds, System.DateTime lastSyncDateTimeUtc)
        {
            // Blocking wrapper. The DateTime is a value copy; the list is captured by reference.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetReadingsByParameterEntryIdsAsync(parameterEntryIds, lastSyncDateTimeUtc), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Gets the Reading details for given input list of parameterEntryIds
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='parameterEntryIds'>
        /// Input list of Parameter entry ids
        /// </param>
        /// <param name='lastSyncDateTimeUtc'>
        /// Last sync date where we need the readings which are inserted/updated afetr that date
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<IDictionary<string, ReadingCollection>> GetReadingsByParameterEntryIdsAsync(this IMdeOperations operations, IList<int?> parameterEntryIds, System.DateTime lastSyncDateTimeUtc, CancellationToken cancellationToken = default(CancellationToken))
        {
            // lastSyncDateTimeUtc is passed as given. Nothing here converts it to UTC or checks
            // its Kind, so the caller must supply a UTC value as the name says.
            using (var _result = await operations.GetReadingsByParameterEntryIdsWithHttpMessagesAsync(parameterEntryIds, lastSyncDateTimeUtc, null, cancellationToken).ConfigureAwait(false))
            {
                // The result is a dictionary keyed by string; its keys come from the response body
                // as deserialized.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the list of automatic tanks which are inserted/updated after lastSyncDateTimeUtc
        /// for the given list of facilityIds
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// Facility Ids for which need MDE setup to get configuration names only
        /// </param>
        /// <param name='lastSyncDateTimeUtc'>
        /// Last sync date where we need the auomatic tanks which are inserted/updated afetr that
        /// date
        /// </param>
        public static IList<Inventory> GetAutomaticTanksByFacilityIds(this IMdeOperations operations, IList<int?> facilityIds, System.DateTime lastSyncDateTimeUtc)
        {
            // Blocking wrapper over the async tank query; it cannot be cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetAutomaticTanksByFacilityIdsAsync(facilityIds, lastSyncDateTimeUtc), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Gets the list of automatic tanks which are inserted/updated after lastSyncDateTimeUtc
        /// for the given list of facilityIds
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// Facility Ids for which need MDE setup to get configuration names only
        /// </param>
        /// <param name='lastSyncDateTimeUtc'>
        /// Last sync date where we need the auomatic tanks which are inserted/updated afetr that
        /// date
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<IList<Inventory>> GetAutomaticTanksByFacilityIdsAsync(this IMdeOperations operations, IList<int?> facilityIds, System.DateTime lastSyncDateTimeUtc, CancellationToken cancellationToken = default(CancellationToken))
        {
            // lastSyncDateTimeUtc is forwarded without conversion; facilityIds may hold null
            // entries.
            using (var _result = await operations.GetAutomaticTanksByFacilityIdsWithHttpMessagesAsync(facilityIds, lastSyncDateTimeUtc, null, cancellationToken).ConfigureAwait(false))
            {
                // Body only; the response is disposed first.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the list of automatic tanks Readings which are inserted/updated after
        /// lastSyncDateTimeUtc for the given list of tank ids
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='tankIds'>
        /// Tank ids List for which the readings need to be fetched afetr that date
        /// </param>
        /// <param name='lastSyncDateTimeUtc'>
        /// Last sync date where we need the auomatic tanks which are inserted/updated afetr that
        /// date
        /// </param>
        public static IList<InventoryReading> GetAutomaticTanksReadings(this IMdeOperations operations, IList<int?> tankIds, System.DateTime lastSyncDateTimeUtc)
        {
            // Blocking wrapper; tankIds is captured by reference and the timestamp by value.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetAutomaticTanksReadingsAsync(tankIds, lastSyncDateTimeUtc), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Gets the list of automatic tanks Readings which are inserted/updated after
        /// lastSyncDateTimeUtc for the given list of tank ids
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='tankIds'>
        /// Tank ids List for which the readings need to be fetched afetr that date
        /// </param>
        /// <param name='lastSyncDateTimeUtc'>
        /// Last sync date where we need the auomatic tanks which are inserted/updated afetr that
        /// date
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<IList<InventoryReading>> GetAutomaticTanksReadingsAsync(this IMdeOperations operations, IList<int?> tankIds, System.DateTime lastSyncDateTimeUtc, CancellationToken cancellationToken = default(CancellationToken))
        {
            // tankIds and lastSyncDateTimeUtc are forwarded unchanged; no UTC conversion is done
            // here.
            using (var _result = await operations.GetAutomaticTanksReadingsWithHttpMessagesAsync(tankIds, lastSyncDateTimeUtc, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the deserialized reading list after disposing the response.
                return _result.Body;
            }
        }

        /// <summary>
        /// Saves the reading.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='readingCollection'>
        /// Reading which needs to be persisted
        /// </param>

        public static string SaveReadings(this IMdeOperations operations, ReadingCollection readingCollection)
        {
            // Blocking wrapper for a save. A failure status surfaces as HttpOperationException,
            // unwrapped by GetResult.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).SaveReadingsAsync(readingCollection), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Saves the reading.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='readingCollection'>
        /// Reading which needs to be persisted
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<string> SaveReadingsAsync(this IMdeOperations operations, ReadingCollection readingCollection, CancellationToken cancellationToken = default(CancellationToken))
        {
            // readingCollection is forwarded without a null check on this side.
            using (var _result = await operations.SaveReadingsWithHttpMessagesAsync(readingCollection, null, cancellationToken).ConfigureAwait(false))
            {
                // The string body is returned as is; its meaning is left to the caller.
                return _result.Body;
            }
        }

        /// <summary>
        /// Saves the multiple readings.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='readingCollections'>
        /// collections of readings
        /// </param>
        /// <param name='recalculate'>
        /// recalculate readings
        /// </param>
        /// <param name='unitOfMeasureType'>
        /// unitOfMeasureType - enum - METRIC, IMPERIAL
        /// </param>
        /// <param name='configurationId'>
        /// configurationId
        /// </param>

        public static bool? SaveMultipleReadings(this IMdeOperations operations, IList<ReadingCollection> readingCollections, bool? recalculate = default(bool?), UnitOfMeasureType? unitOfMeasureType = default(UnitOfMeasureType?), int? configurationId = default(int?))
        {
            // Blocking wrapper. recalculate, unitOfMeasureType and configurationId are optional
            // and default to null.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).SaveMultipleReadingsAsync(readingCollections, recalculate, unitOfMeasureType, configurationId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Saves the multiple readings.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='readingCollections'>
        /// collections of readings
        /// </param>
        /// <param name='recalculate'>
        /// recalculate readings
        /// </param>
        /// <param name='unitOfMeasureType'>
        /// unitOfMeasureType - enum - METRIC, IMPERIAL
        /// </param>
        /// <param name='configurationId'>
        /// configurationId
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers. 
        /// </return>
        public static async Task<bool?> SaveMultipleReadingsAsync(this IMdeOperations operations, IList<ReadingCollection> readingCollections, bool? recalculate = default(bool?), UnitOfMeasureType? unitOfMeasureType = default(UnitOfMeasureType?), int? configurationId = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null optional arguments are forwarded as null, and the caller's token flows through.
            using (var _result = await operations.SaveMultipleReadingsWithHttpMessagesAsync(readingCollections, recalculate, unitOfMeasureType, configurationId, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns bool?, so null is possible as well as true and false. Callers should not
                // treat it as a plain bool.
                return _result.Body;
            }
        }

        /// <summary>
        /// Saves the inventory readings which are sent from MDE device
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='inventoryReadingCollection'>
        /// Inventory readings which needs to be persisted
        /// </param>
        public static bool? SaveInventoryReadings(this IMdeOperations operations, IList<InventoryReading> inventoryReadingCollection)
        {
            // Blocking wrapper for saving inventory readings; it cannot be cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).SaveInventoryReadingsAsync(inventoryReadingCollection), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Saves the inventory readings which are sent from MDE device
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='inventoryReadingCollection'>
        /// Inventory readings which needs to be persisted
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<bool?> SaveInventoryReadingsAsync(this IMdeOperations operations, IList<InventoryReading> inventoryReadingCollection, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The list is forwarded unchanged, with no check for null or empty on this side.
            using (var _result = await operations.SaveInventoryReadingsWithHttpMessagesAsync(inventoryReadingCollection, null, cancellationToken).ConfigureAwait(false))
            {
                // Nullable result; null is distinct from false.
                return _result.Body;
            }
        }

        /// <summary>
        /// Save parameter image file
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='parameterImage'>
        /// Parameter Image
        /// </param>

        public static bool? SaveImageToBlob(this IMdeOperations operations, ParameterImage parameterImage)
        {
            // Blocking wrapper for a single-request image save.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).SaveImageToBlobAsync(parameterImage), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        /// <summary>
        /// Save parameter image file
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='parameterImage'>
        /// Parameter Image
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async Task<bool?> SaveImageToBlobAsync(this IMdeOperations operations, ParameterImage parameterImage, CancellationToken cancellationToken = default(CancellationToken))
        {
            // parameterImage is forwarded as is.
            using (var _result = await operations.SaveImageToBlobWithHttpMessagesAsync(parameterImage, null, cancellationToken).ConfigureAwait(false))
            {
                // Nullable result taken from the body; the response is disposed on return.
                return _result.Body;
            }
        }

        /// <summary>
        /// Save parameter image file in chunks of bytes
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='parameterImage'>
        /// Parameter Image
        /// </param>

        public static bool? SaveImageBlobInChunks(this IMdeOperations operations, ParameterImage parameterImage)
        {
            // Blocking wrapper for the chunked image save. The whole sequence runs inside one
            // blocked call with no cancellation.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).SaveImageBlobInChunksAsync(parameterImage), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Save parameter image file in chunks of bytes
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='parameterImage'>
        /// Parameter Image
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async Task<bool?> SaveImageBlobInChunksAsync(this IMdeOperations operations, ParameterImage parameterImage, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forwards the image to the chunked operation. Nothing here splits the payload into
            // chunks.
            using (var _result = await operations.SaveImageBlobInChunksWithHttpMessagesAsync(parameterImage, null, cancellationToken).ConfigureAwait(false))
            {
                // Nullable result; null is distinct from false.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the MDE application current version that is reading from wcf database
        /// (WCFCustomTableMapping - MDEAppConfig)
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// The custom mapping table key value
        /// </param>

        public static string GetMDEAppCurrentVersion(this IMdeOperations operations, string platform = default(string))
        {
            // Blocking wrapper; platform defaults to null.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetMDEAppCurrentVersionAsync(platform), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the MDE application current version that is reading from wcf database
        /// (WCFCustomTableMapping - MDEAppConfig)
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// The custom mapping table key value
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers. 
        /// </return>
        public static async Task<string> GetMDEAppCurrentVersionAsync(this IMdeOperations operations, string platform = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // platform is forwarded unchanged, including null.
            using (var _result = await operations.GetMDEAppCurrentVersionWithHttpMessagesAsync(platform, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the version string as sent; it is not parsed or compared here.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the MDE application force update version that is reading from wcf database
        /// (WCFCustomTableMapping - MDEAppForceUpdateConfig)
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// The custom mapping table key value
        /// </param>
        public static string GetMDEAppForceUpdateVersion(this IMdeOperations operations, string platform = default(string))
        {
            // Blocking wrapper; platform defaults to null.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetMDEAppForceUpdateVersionAsync(platform), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the MDE application force update version that is reading from wcf database
        /// (WCFCustomTableMapping - MDEAppForceUpdateConfig)
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// The custom mapping table key value
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers. 
        /// </return>
        public static async Task<string> GetMDEAppForceUpdateVersionAsync(this IMdeOperations operations, string platform = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // platform is forwarded unchanged, including null.
            using (var _result = await operations.GetMDEAppForceUpdateVersionWithHttpMessagesAsync(platform, null, cancellationToken).ConfigureAwait(false))
            {
                // Raw version string; callers compare it themselves.
                return _result.Body;
            }
        }

        /// <summary>
        /// Fetches the list of parameters images need to be uploaded to blob based on the last
        /// modified date provided
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>

        public static string GetRapidBioBlobImagesToUpload(this IMdeOperations operations)
        {
            // Blocking wrapper with no inputs; it cannot be cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetRapidBioBlobImagesToUploadAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Fetches the list of parameters images need to be uploaded to blob based on the last
        /// modified date provided
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers. 
        /// </return>
        public static async Task<string> GetRapidBioBlobImagesToUploadAsync(this IMdeOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No custom headers; only the token is passed through.
            using (var _result = await operations.GetRapidBioBlobImagesToUploadWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The result is returned as a single string, not a typed list; any parsing is up
                // to the caller.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets parameter options detail for the given input optiongroup id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='optionGroupId'>
        /// Input option group id
        /// </param>
        public static IList<ParameterOptionsDetails> GetParameterOptionsDetailsByOptionGroupId(this IMdeOperations operations, int optionGroupId)
        {
            // Blocking wrapper; optionGroupId is a non-nullable int.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetParameterOptionsDetailsByOptionGroupIdAsync(optionGroupId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets parameter options detail for the given input optiongroup id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='optionGroupId'>
        /// Input option group id
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns the list of parameter option details
        /// </return>
        public static async Task<IList<ParameterOptionsDetails>> GetParameterOptionsDetailsByOptionGroupIdAsync(this IMdeOperations operations, int optionGroupId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // optionGroupId is forwarded without a range check.
            using (var _result = await operations.GetParameterOptionsDetailsByOptionGroupIdWithHttpMessagesAsync(optionGroupId, null, cancellationToken).ConfigureAwait(false))
            {
                // Body only; the response is disposed first.
                return _result.Body;
            }
        }
        
        /// <summary>
        /// Gets mde code details
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static IList<MdeCodeMaster> GetMdeCodes(this IMdeOperations operations)
        {
            // Blocking wrapper with no inputs.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetMdeCodesAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets mde code details
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<IList<MdeCodeMaster>> GetMdeCodesAsync(this IMdeOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No custom headers; the caller's token is used.
            using (var _result = await operations.GetMdeCodesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the deserialized code list after disposal.
                return _result.Body;
            }
        }

        /// <summary>
        /// Saves the readings to parameter entry UOM from external datasource UOM
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='externalData'>
        /// Parameter Entry Readings in External DataSource Source UOM
        /// </param>

        public static bool? SaveMultipleReadingsFromExternalDataSource(this IMdeOperations operations, ExternalDataModel externalData)
        {
            // Blocking wrapper for the external data save; it cannot be cancelled.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).SaveMultipleReadingsFromExternalDataSourceAsync(externalData), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Saves the readings to parameter entry UOM from external datasource UOM
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='externalData'>
        /// Parameter Entry Readings in External DataSource Source UOM
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<bool?> SaveMultipleReadingsFromExternalDataSourceAsync(this IMdeOperations operations, ExternalDataModel externalData, CancellationToken cancellationToken = default(CancellationToken))
        {
            // externalData is forwarded without a null check on this side.
            using (var _result = await operations.SaveMultipleReadingsFromExternalDataSourceWithHttpMessagesAsync(externalData, null, cancellationToken).ConfigureAwait(false))
            {
                // Nullable result; null is distinct from false.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the external data file upload log - FileStatus, FileReceivedTime, ProcessedTime,
        /// Failure reason
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='fileName'>
        /// Name of the file that is uploaded
        /// </param>

        public static ExternalDataFileUploadLogs GetExternalDataFileUploadLog(this IMdeOperations operations, string fileName)
        {
            // Blocking wrapper; fileName is captured by the closure.
            return Task.Factory.StartNew(s => ((IMdeOperations)s).GetExternalDataFileUploadLogAsync(fileName), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Gets the external data file upload log - FileStatus, FileReceivedTime, ProcessedTime,
        /// Failure reason
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='fileName'>
        /// Name of the file that is uploaded
        /// </param>
        /// <param name='cancellationToken'>
        /// Optional. The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response headers.
        /// </return>
        public static async Task<ExternalDataFileUploadLogs> GetExternalDataFileUploadLogAsync(this IMdeOperations operations, string fileName, CancellationToken cancellationToken = default(CancellationToken))
        {
            // fileName is forwarded as is, with no null or empty check on this side.
            using (var _result = await operations.GetExternalDataFileUploadLogWithHttpMessagesAsync(fileName, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the deserialized log object; the response is disposed on exit.
                return _result.Body;
            }
        }
    }
}
