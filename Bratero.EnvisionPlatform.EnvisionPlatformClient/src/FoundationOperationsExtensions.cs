namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for FoundationOperations.
    /// </summary>
    public static class FoundationOperationsExtensions
    {
            /// <summary>
            /// Get generic info.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string GetVersion(this IFoundationOperations operations)
            {
                // Runs the async call on a thread-pool task and blocks for the result, so the
                // continuation never needs the caller's synchronization context; blocking directly
                // on GetVersionAsync from a UI or single-threaded context could deadlock.
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in an AggregateException.
                return Task.Factory.StartNew(s => ((IFoundationOperations)s).GetVersionAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get generic info.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> GetVersionAsync(this IFoundationOperations operations, CancellationToken cancellationToken = default)
            {
                // ConfigureAwait(false) keeps the continuation off the caller's context, which the
                // blocking wrappers above depend on. Passing null for custom headers sends only
                // the default request headers.
                using (var _result = await operations.GetVersionWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before the using block disposes the response wrapper, so
                    // only the deserialized value leaves this method.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the current user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User GetUserObsolete1(this IFoundationOperations operations, int? impersonationUserId = default(int?))
            {
                // The operations object is passed as task state and cast back inside the lambda,
                // while impersonationUserId is captured by the closure. The blocking call cannot
                // be cancelled because CancellationToken.None is used both for the task and for
                // the inner call.
                return Task.Factory.StartNew(s => ((IFoundationOperations)s).GetUserObsolete1Async(impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User> GetUserObsolete1Async(this IFoundationOperations operations, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default)
            {
                // A null impersonationUserId is forwarded unchanged, so the request then acts as
                // the signed-in user; a value asks for the profile of that user instead.
                using (var _result = await operations.GetUserObsolete1WithHttpMessagesAsync(impersonationUserId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body may be null when the service returns no content, and callers should
                    // expect that.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the current user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User GetUserObsolete2(this IFoundationOperations operations, int? impersonationUserId = default(int?))
            {
                // Same blocking pattern as GetUserObsolete1; it differs only in the underlying
                // operation it calls.
                return Task.Factory.StartNew(s => ((IFoundationOperations)s).GetUserObsolete2Async(impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User> GetUserObsolete2Async(this IFoundationOperations operations, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default)
            {
                // Forwards impersonationUserId with the same null meaning as the other user
                // lookups.
                using (var _result = await operations.GetUserObsolete2WithHttpMessagesAsync(impersonationUserId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the current user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User GetUser(this IFoundationOperations operations, int? impersonationUserId = default(int?))
            {
                // Blocking form of GetUserAsync; exceptions thrown by the HTTP layer surface here
                // unwrapped.
                return Task.Factory.StartNew(s => ((IFoundationOperations)s).GetUserAsync(impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User> GetUserAsync(this IFoundationOperations operations, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default)
            {
                // All three user lookups share this shape, and the named operation is the only
                // thing that sets them apart.
                using (var _result = await operations.GetUserWithHttpMessagesAsync(impersonationUserId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns user UPN
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string WhoAmI(this IFoundationOperations operations)
            {
                // Takes no arguments besides operations, so the result depends only on the
                // credentials configured on the client.
                return Task.Factory.StartNew(s => ((IFoundationOperations)s).WhoAmIAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns user UPN
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> WhoAmIAsync(this IFoundationOperations operations, CancellationToken cancellationToken = default)
            {
                // No custom headers are added, so identity comes only from the client's
                // credentials.
                using (var _result = await operations.WhoAmIWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get azure identity token.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string AzureIdentity(this IFoundationOperations operations)
            {
                // The token is returned as a plain string; callers own it from here and decide how
                // long to keep it.
                return Task.Factory.StartNew(s => ((IFoundationOperations)s).AzureIdentityAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get azure identity token.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> AzureIdentityAsync(this IFoundationOperations operations, CancellationToken cancellationToken = default)
            {
                // Cancelling cancellationToken stops the HTTP call; the blocking AzureIdentity
                // wrapper offers no way to cancel.
                using (var _result = await operations.AzureIdentityWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
    }
}
