/*
 * Abstract base for progress reporting. Subclasses supply range, value, message and mode
 * properties plus Increment, while the base keeps a one-way cancel flag that any thread may set
 * through Cancel.
 */
using System;
using System.Threading;

namespace Velrirel.Core
{
    public abstract class ProgressManager
    {
        public abstract int Max { get; set; }
        public abstract int Min { get; set; }
        public abstract int Value { get; set; }
        public abstract string Message { get; set; }
        public abstract bool Indeterminate { get; set; }
        public abstract bool IsCancellable { get; set; }

        private int mCancelled = 0;

        public bool Cancelled
        {
            get { return mCancelled != 0; }
        }

        public void Cancel()
        {
            // CompareExchange moves the flag from 0 to 1 atomically, so only the first of any
            // concurrent callers raises the event.
            if (Interlocked.CompareExchange(ref mCancelled, 1, 0) == 0)
                OnProgressCancelled();
        }

        public event EventHandler ProgressCancelled;

        private void OnProgressCancelled()
        {
            // Copying the delegate first means a handler removed on another thread after the null
            // check can't cause a null invoke.
            EventHandler evt = ProgressCancelled;
            if (evt != null)
                evt(this, EventArgs.Empty);
        }

        public abstract void Increment();
    }
}
