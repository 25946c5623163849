/*
 * Wraps Polly retry policies so callers can rerun an asynchronous operation when it throws. Every
 * exception type triggers a retry, and when all attempts fail the last exception is rethrown to
 * the caller. A null onRetry callback is replaced by a no-op task.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Polly;
using System;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services
{
    public class NetworkService : INetworkService
    {
        public NetworkService()
        {
        }

        /// <summary>
        /// Runs func up to retryCount + 1 times. With retryCount 2, a call that fails twice and
        /// then succeeds returns the third result, and onRetry receives each exception with the
        /// retry number, 1 and then 2.
        /// </summary>
        public async Task<T> Retry<T>(Func<Task<T>> func, int retryCount, Func<Exception, int, Task> onRetry)
            where T : class
        {
            var defaultAction = new Func<Exception, int, Task>((e, i) => Task.Factory.StartNew(() => { }));
            return await Policy
                        .Handle<System.Exception>()
                        .RetryAsync(
                              retryCount,
                              onRetry ?? defaultAction
                              )
                        .ExecuteAsync(func);
        }

        /// <summary>
        /// Works like the generic Retry but returns a bool; a returned false counts as a normal
        /// result and is not retried.
        /// </summary>
        public async Task<bool> Retry(Func<Task<bool>> func, int retryCount, Func<Exception, int, Task> onRetry)
        {
            var defaultAction = new Func<Exception, int, Task>((e, i) => Task.Factory.StartNew(() => { }));
            return await Policy
                        .Handle<System.Exception>()
                        .RetryAsync(
                              retryCount,
                              onRetry ?? defaultAction
                              )
                        .ExecuteAsync(func);
        }

        /// <summary>
        /// Before each retry, waits for the time that sleepDurationProvider gives for that retry
        /// number; for example, i =&gt; TimeSpan.FromSeconds(i * 2) waits 2 s and then 4 s. The
        /// default retryCount of 1 allows two calls, and onRetry receives the exception and the
        /// wait.
        /// </summary>
        public async Task<T> WaitAndRetry<T>(
             Func<Task<T>> func,
              Func<int, TimeSpan> sleepDurationProvider,
              int retryCount = 1,
              Func<Exception, TimeSpan, Task> onRetry = null)
            where T : class
        {
            var defaultAction = new Func<Exception, TimeSpan, Task>((e, i) => Task.Factory.StartNew(() => { }));
            return await Policy
                        .Handle<System.Exception>()
                        .WaitAndRetryAsync(retryCount, sleepDurationProvider, onRetry ?? defaultAction)
                        .ExecuteAsync(func);
        }
    }
}
