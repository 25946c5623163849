/*
 * Checks NetworkService's retry helpers with operations that fail or succeed on a counted call.
 * Retry is run through six overloads: string or bool results, each with a Func callback, an Action
 * callback or none. Each must call the operation retryCount + 1 times, report retries 1 and 2 to
 * the callback and rethrow the last exception. WaitAndRetry must stop at the first success and ask
 * the wait function once per failed attempt.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Xunit;

namespace EdataCore.Tests
{
    public class NetworkServiceTests
    {
        private readonly NetworkService mService = new NetworkService();

        [Theory]
        [InlineData("object/func")]
        [InlineData("object/action")]
        [InlineData("object/none")]
        [InlineData("bool/func")]
        [InlineData("bool/action")]
        [InlineData("bool/none")]
        public async Task RetriesCountedThenLastErrorPropagates(string variant)
        {
            const int retryCount = 2;
            int calls = 0;
            var retries = new List<int>();
            Func<Exception, int, Task> onRetryFunc = (e, i) => { retries.Add(i); return Task.CompletedTask; };
            Action<Exception, int> onRetryAction = (e, i) => retries.Add(i);
            // Each call throws with its own number in the message, so "call 3" shows that the
            // exception from the last attempt is the one rethrown.
            Func<Task<string>> failing = () => { calls++; throw new InvalidOperationException("call " + calls); };
            Func<Task<bool>> failingBool = () => { calls++; throw new InvalidOperationException("call " + calls); };

            // The null callbacks are cast so the compiler can choose between the Func and Action
            // overloads.
            Func<Task> run = variant switch
            {
                "object/func" => () => mService.Retry(failing, retryCount, onRetryFunc),
                "object/action" => () => mService.Retry(failing, retryCount, onRetryAction),
                "object/none" => () => mService.Retry(failing, retryCount, (Action<Exception, int>)null),
                "bool/func" => () => mService.Retry(failingBool, retryCount, onRetryFunc),
                "bool/action" => () => mService.Retry(failingBool, retryCount, onRetryAction),
                _ => () => mService.Retry(failingBool, retryCount, (Func<Exception, int, Task>)null),
            };

            var ex = await Assert.ThrowsAsync<InvalidOperationException>(run);
            Assert.Equal("call 3", ex.Message);
            Assert.Equal(retryCount + 1, calls);
            // With retryCount 2 the callback sees attempts 1 and 2; with no callback nothing is
            // recorded.
            Assert.Equal(variant.EndsWith("none") ? new List<int>() : new List<int> { 1, 2 }, retries);
        }

        [Fact]
        public async Task WaitAndRetryReturnsFirstSuccessAfterWaits()
        {
            int calls = 0;
            var attempts = new List<int>();
            // Calls 1 and 2 throw TimeoutException and call 3 returns "done", so the wait function
            // is asked for attempts 1 and 2 only. Returning TimeSpan.Zero keeps the test from
            // sleeping.
            var result = await mService.WaitAndRetry(
                () => ++calls < 3 ? throw new TimeoutException() : Task.FromResult("done"),
                attempt => { attempts.Add(attempt); return TimeSpan.Zero; },
                retryCount: 3);

            Assert.Equal("done", result);
            Assert.Equal(new[] { 1, 2 }, attempts);
        }
    }
}
