/*
 * Helpers that raise events without a separate null check: one wraps a plain value in
 * EventArgs<T>, the other reports whether any handler was attached.
 */
using System;

namespace Bratero.EnvisionApps.Library.AppCore.Helpers
{
    public static class EventExtensions
    {
        public static void Invoke<T>(this EventHandler<EventArgs<T>> handler, object sender, T value)
        {
            handler?.Invoke(sender, new EventArgs<T>(value));
        }

        public static bool TryInvoke<T>(this EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            if (handler != null)
            {
                handler.Invoke(sender, args);
                return true;
            }

            return false;
        }
    }
}
