using System;
using System.IO;
using System.Threading;

namespace Tests.Shared
{
    /// <summary>
    /// The apps' embedded settings name the servers at 127.0.0.1:5080 (API) and :5081 (sign-in), so test
    /// projects that start the stand-in server on those ports take this lock first: test projects run in
    /// parallel processes, and only one of them may hold the ports at a time.
    /// </summary>
    public sealed class FixedPorts : IDisposable
    {
        private readonly FileStream mLock;

        public FixedPorts()
        {
            string path = Path.Combine(Path.GetTempPath(), "scientific-fixed-ports.lock");
            var deadline = DateTime.UtcNow.AddMinutes(10);
            while (true)
            {
                try
                {
                    mLock = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    return;
                }
                catch (IOException) when (DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose() => mLock.Dispose();
    }
}
