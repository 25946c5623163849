namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Library.Model.Foundation;
    using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
    using System.Collections.Generic;

    /// <summary>
    /// Extension methods for FoundationOperations.
    /// </summary>
    public static class FoundationOperationsExtensions
    {
        /// <summary>
        /// Gets the version number.
        /// </summary>
        /// <remarks>
        /// Gets the version number including the Git version control commit number.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static string GetVersion(this IFoundationOperations operations)
        {
            // Blocking wrapper: StartNew runs the async call on the default thread-pool scheduler,
            // so its continuations never try to resume on the caller's synchronization context,
            // and a UI or classic ASP.NET thread blocked in GetResult cannot deadlock waiting for
            // itself. Unwrap flattens the Task<Task<string>> that StartNew produces; without it
            // GetResult would return the inner task instead of the string.
            return System.Threading.Tasks.TaskExtensions.Unwrap<string>(System.Threading.Tasks.Task.Factory.StartNew(s => ((IFoundationOperations)s).GetVersionAsync(), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the version number.
        /// </summary>
        /// <remarks>
        /// Gets the version number including the Git version control commit number.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<string> GetVersionAsync(this IFoundationOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The null argument means no custom request headers are added. ConfigureAwait(false)
            // keeps the continuation off the caller's context, which the blocking wrapper relies
            // on to avoid deadlock.
            using (var _result = await operations.GetVersionWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The using block disposes the HTTP operation response after the body is read. The
                // body has already been deserialized into a string by then, so returning it after
                // disposal is fine.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the current logged in user
        /// </summary>
        /// <remarks>
        /// Gets the current logged in user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// Optional. The id of a user to impersonate.
        /// </param>
        public static User GetUser(this IFoundationOperations operations, int? impersonationUserId = default(int?))
        {
            // The impersonation id is captured by the lambda and forwarded unchanged; null means
            // no impersonation, so the service resolves the signed-in user itself.
            return System.Threading.Tasks.TaskExtensions.Unwrap<User>(System.Threading.Tasks.Task.Factory.StartNew(s => ((IFoundationOperations)s).GetUserAsync(impersonationUserId), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the current logged in user
        /// </summary>
        /// <remarks>
        /// Gets the current logged in user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// Optional. The id of a user to impersonate.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<User> GetUserAsync(this IFoundationOperations operations, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Headers are passed as null; the impersonation id goes first to match the order of
            // the underlying operation's parameters.
            using (var _result = await operations.GetUserWithHttpMessagesAsync(impersonationUserId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Returns debug information about the current user.
        /// </summary>
        /// <remarks>
        /// Returns debug information about the current user.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static string WhoAmI(this IFoundationOperations operations)
        {
            return System.Threading.Tasks.TaskExtensions.Unwrap<string>(System.Threading.Tasks.Task.Factory.StartNew(s => ((IFoundationOperations)s).WhoAmIAsync(), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns debug information about the current user.
        /// </summary>
        /// <remarks>
        /// Returns debug information about the current user.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<string> WhoAmIAsync(this IFoundationOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.WhoAmIWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Returns debug information about the Azure platform identity.
        /// </summary>
        /// <remarks>
        /// Returns debug information about the Azure platform identity.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static string AzureIdentity(this IFoundationOperations operations)
        {
            return System.Threading.Tasks.TaskExtensions.Unwrap<string>(System.Threading.Tasks.Task.Factory.StartNew(s => ((IFoundationOperations)s).AzureIdentityAsync(), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns debug information about the Azure platform identity.
        /// </summary>
        /// <remarks>
        /// Returns debug information about the Azure platform identity.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<string> AzureIdentityAsync(this IFoundationOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.AzureIdentityWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the current user's features
        /// </summary>
        /// <remarks>
        /// Gets the current user's features
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// Optional. The id of a user to impersonate.
        /// </param>
        public static IList<UserEnabledFeatures> GetUserFeatures(this IFoundationOperations operations, int? impersonationUserId = default(int?))
        {
            // Same blocking pattern as GetVersion. Any HTTP or deserialization exception from the
            // async call surfaces directly from GetResult, not wrapped in an AggregateException.
            return System.Threading.Tasks.TaskExtensions.Unwrap<IList<UserEnabledFeatures>>(System.Threading.Tasks.Task.Factory.StartNew(s => ((IFoundationOperations)s).GetUserFeaturesAsync(impersonationUserId), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the current user's features
        /// </summary>
        /// <remarks>
        /// Gets the current user's features
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// Optional. The id of a user to impersonate.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<UserEnabledFeatures>> GetUserFeaturesAsync(this IFoundationOperations operations, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The returned list comes straight from the deserialized body and may be null if the
            // service sends no content; callers should check before enumerating.
            using (var _result = await operations.GetUserFeaturesWithHttpMessagesAsync(impersonationUserId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Updates a user feature.
        /// </summary>
        /// <remarks>
        /// Updates a user feature.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userId'>
        /// Updates a feature for a feature. If zero, updates a default feature
        /// for new users.
        /// </param>
        /// <param name='featureId'>
        /// FEature to update.
        /// </param>
        /// <param name='shouldEnable'>
        /// True to enable, false to disable.
        /// </param>
        public static string UpdateUserFeature(this IFoundationOperations operations, int userId, int featureId, bool shouldEnable)
        {
            // UpdateUserFeatureAsync is called without a token here, so the blocking call has no
            // way to be cancelled; callers who need cancellation must use the async form. A userId
            // of zero is passed through unchanged and, per the parameter notes, targets the
            // default for new users rather than an existing user.
            return System.Threading.Tasks.TaskExtensions.Unwrap<string>(System.Threading.Tasks.Task.Factory.StartNew(s => ((IFoundationOperations)s).UpdateUserFeatureAsync(userId, featureId, shouldEnable), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Updates a user feature.
        /// </summary>
        /// <remarks>
        /// Updates a user feature.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userId'>
        /// Updates a feature for a feature. If zero, updates a default feature
        /// for new users.
        /// </param>
        /// <param name='featureId'>
        /// FEature to update.
        /// </param>
        /// <param name='shouldEnable'>
        /// True to enable, false to disable.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<string> UpdateUserFeatureAsync(this IFoundationOperations operations, int userId, int featureId, bool shouldEnable, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The null argument again means no custom headers; userId, featureId and shouldEnable
            // are sent as given, with no range checks on this side.
            using (var _result = await operations.UpdateUserFeatureWithHttpMessagesAsync(userId, featureId, shouldEnable, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the response body string is returned; status and headers are dropped when
                // the response is disposed, so callers who need them must call
                // UpdateUserFeatureWithHttpMessagesAsync directly.
                return _result.Body;
            }
        }
    }
}
