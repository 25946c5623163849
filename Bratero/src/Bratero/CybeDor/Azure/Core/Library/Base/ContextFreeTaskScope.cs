/*
 * Clears the current thread's SynchronizationContext for the length of a using block, so awaits
 * inside it resume without posting to that context.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base
{
	using System;
	using System.Threading;

	public static class ContextFreeTaskScope
	{
		public static Disposable Enter()
		{
			var ctx = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			return new Disposable(ctx);
		}

		public struct Disposable : IDisposable
		{
			private readonly SynchronizationContext mOriginalSynchronizationContext;

			public Disposable(SynchronizationContext originalSynchronizationContext)
			{
				mOriginalSynchronizationContext = originalSynchronizationContext;
			}

			public void Dispose()
			{
				// This restores the captured context on whichever thread calls Dispose, so dispose
				// on the thread that called Enter.
				SynchronizationContext.SetSynchronizationContext(mOriginalSynchronizationContext);
			}
		}
	}
}
