/*
 * Runs a task-returning function under Polly policies that catch any exception and call the
 * function again. Retry calls again immediately, while WaitAndRetry waits between tries. Once the
 * retries run out, the last exception reaches the caller. For example, retryCount 3 allows up to
 * four calls and retryCount 0 allows one.
 */
using Polly;
using System;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    public class NetworkService : INetworkService
    {
        public NetworkService()
        {
            
        }

        public async Task<T> Retry<T>(Func<Task<T>> func, int retryCount, Func<Exception, int, Task> onRetry) where T : class
        {
           
            // A no-op callback replaces a null onRetry so Polly always gets a delegate. Otherwise
            // onRetry receives the exception and the retry number, starting at 1.
            Func<Exception, int, Task> onRetryNull = (e, i) => Task.Factory.StartNew(() => { });

            return await Policy
                .Handle<Exception>()
                .RetryAsync(retryCount, onRetry ?? onRetryNull)
                .ExecuteAsync(func);
        }

        public async Task<T> Retry<T>(Func<Task<T>> func, int retryCount, Action<Exception, int> onRetry) where T : class
        {
            // With a null callback, the policy overload without onRetry is used instead.
            if (onRetry != null)
                return await Policy
                    .Handle<Exception>()
                    .RetryAsync(retryCount, onRetry)
                    .ExecuteAsync(func);
            return await Policy
                .Handle<Exception>()
                .RetryAsync(retryCount)
                .ExecuteAsync(func);
        }

        public async Task<bool> Retry(Func<Task<bool>> func, int retryCount, Func<Exception, int, Task> onRetry)
        {

            Func<Exception, int, Task> onRetryNull = (e, i) => Task.Factory.StartNew(() => { });

            return await Policy
                .Handle<Exception>()
                .RetryAsync(retryCount, onRetry ?? onRetryNull)
                .ExecuteAsync(func);
        }

        public async Task<bool> Retry(Func<Task<bool>> func, int retryCount, Action<Exception, int> onRetry)
        {
            if (onRetry != null)
                return await Policy
                    .Handle<Exception>()
                    .RetryAsync(retryCount, onRetry)
                    .ExecuteAsync(func);
            return await Policy
                .Handle<Exception>()
                .RetryAsync(retryCount)
                .ExecuteAsync(func);
        }

        /// <summary>
        /// The default retryCount of 1 allows two calls. sleepDurationProvider gets the retry
        /// number, so attempt =&gt; TimeSpan.FromSeconds(2 * attempt) waits 2 s, then 4 s. onRetry
        /// receives the exception and that delay.
        /// </summary>
        public async Task<T> WaitAndRetry<T>(Func<Task<T>> func, Func<int, TimeSpan> sleepDurationProvider, int retryCount = 1, Func<Exception, TimeSpan, Task> onRetry = null) where T : class
        {
            Func<Exception, TimeSpan, Task> onRetryNull = (e, i) => Task.Factory.StartNew(() => { });

            return await Policy
                 .Handle<Exception>()
                 .WaitAndRetryAsync(retryCount, sleepDurationProvider, onRetry ?? onRetryNull)
                 .ExecuteAsync(func);
        }
    }
}
