using Polly;
using System;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    /// <summary>
    /// Retry implementation.
    /// </summary>
    public interface INetworkService
    {
        /// <summary>
        /// Creates a retry policy using Handle<Exception> To be used with Http Api retry calls
        /// Policy will handle max retry count failure errors for you
        /// </summary>
        /// <returns>The retry.</returns>
        /// <param name="func">Func.</param>
        /// <param name="retryCount">How many times to retry</param>
        /// <param name="onRetry">What to do onRetry </param>
        Task<T> Retry<T>(Func<Task<T>> func, int retryCount, Func<Exception, int, Task> onRetry) where T : class;


        /// <summary>
        /// Creates a retry policy using Handle<Exception> To be used with Http Api retry calls
        /// Policy will handle max retry count failure errors for you
        /// </summary>
        /// <returns>The retry.</returns>
        /// <param name="func">Func.</param>
        /// <param name="retryCount">How many times to retry</param>
        /// <param name="onRetry">What to do onRetry </param>
        Task<T> Retry<T>(Func<Task<T>> func, int retryCount, Action<Exception, int> onRetry) where T : class;

        /// <summary>
        /// Creates a retry policy using Handle<Exception> To be used with Http Api retry calls
        /// Policy will handle max retry count failure errors for you
        /// </summary>
        /// <returns>The retry.</returns>
        /// <param name="func">Func.</param>
        /// <param name="retryCount">How many times to retry</param>
        /// <param name="onRetry">What to do onRetry </param>
        Task<bool> Retry(Func<Task<bool>> func, int retryCount, Func<Exception, int, Task> onRetry);


        /// <summary>
        /// Creates a retry policy using Handle<Exception> To be used with Http Api retry calls
        /// Policy will handle max retry count failure errors for you
        /// </summary>
        /// <returns>The retry.</returns>
        /// <param name="func">Func.</param>
        /// <param name="retryCount">How many times to retry</param>
        /// <param name="onRetry">What to do onRetry </param>
        Task<bool> Retry(Func<Task<bool>> func, int retryCount, Action<Exception, int> onRetry);

        /// <summary>
        /// Creates a wait and retry policy using Handle<Exception> To be used with File Stream to API Upload calls in case of a failure Policy will handle max retry count failure errors for you
        /// </summary>
        /// <returns>The retry.</returns>
        /// <param name="func">Func.</param>
        /// <param name="retryCount">How many times to retry</param>
        /// <param name="sleepDurationProvider"> Sleep duration between retries</param>
        /// <param name="onRetry">What to do onRetry</param>
        Task<T> WaitAndRetry<T>(Func<Task<T>> func, Func<int, TimeSpan> sleepDurationProvider, int retryCount = 1, Func<Exception, TimeSpan, Task> onRetry = null) where T : class;
    }
}
