// Stand-in for the Java.* bindings of Mono.Android (Java.Lang, Java.IO, Java.Util, Java.Util.Concurrent,
// Java.Nio) that the Android heads use: plain .NET objects; files and streams map to System.IO.
using System;
using System.Collections;
using System.Linq;
using System.Threading;

namespace Java.Lang
{
    /// <summary>Base of every Java-bound object.</summary>
    public class Object : IDisposable, Android.Runtime.IJavaObject
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        /// <summary>
        /// Always zero, since no JNI object stands behind these objects, unlike Mono.Android, where
        /// Handle is the Java peer's reference.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>The .NET value this object stands for (itself, or the boxed value of a JavaValue).</summary>
        internal virtual object Value => this;

        /// <summary>A Java object for any .NET value (Java objects stay as they are).</summary>
        internal static Object Wrap(object value) => value == null ? null : value as Object ?? new JavaValue(value);

        public static implicit operator Object(string value) => Wrap(value);

        public static explicit operator int(Object value) => Convert.ToInt32(value.Value);
        public static explicit operator long(Object value) => Convert.ToInt64(value.Value);
        public static explicit operator double(Object value) => Convert.ToDouble(value.Value);
        public static explicit operator float(Object value) => Convert.ToSingle(value.Value);
        public static explicit operator bool(Object value) => Convert.ToBoolean(value.Value);
        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int[](Object value) => (int[])value?.Value;
        public static explicit operator long[](Object value) => (long[])value?.Value;
        public static explicit operator float[](Object value) => (float[])value?.Value;
    }

    /// <summary>A boxed value (a java.lang.Integer, String, array and so on).</summary>
    internal sealed class JavaValue : Object
    {
        private readonly object mValue;

        public JavaValue(object value) => mValue = value;

        internal override object Value => mValue;

        public override string ToString()
            => mValue is Array array
                ? "[" + string.Join(", ", array.Cast<object>().Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))) + "]"
                : Convert.ToString(mValue, System.Globalization.CultureInfo.InvariantCulture);

        public override bool Equals(object obj) => obj is JavaValue other && Equals(other.mValue, mValue);

        public override int GetHashCode() => mValue.GetHashCode();
    }

    public sealed class Class : Object
    {
        private Class(Type type) => Type = type;

        internal Type Type { get; }

        public static Class FromType(Type type) => new Class(type);
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception inner) : base(message, inner) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }

    public sealed class Long
    {
        public static int Signum(long value) => Math.Sign(value);
    }
}

namespace Java.IO
{
    /// <summary>java.io.File on System.IO.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path ?? throw new ArgumentNullException(nameof(path));
        }

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child))
        {
        }

        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child))
        {
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public string Name => System.IO.Path.GetFileName(Path);

        public string Parent => System.IO.Path.GetDirectoryName(AbsolutePath);

        public bool IsDirectory => System.IO.Directory.Exists(Path);

        public bool IsFile => System.IO.File.Exists(Path);

        public long Length() => IsFile ? new System.IO.FileInfo(Path).Length : 0;

        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);

        public bool Mkdirs()
        {
            if (System.IO.Directory.Exists(Path)) return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        /// <summary>
        /// Creates missing parent folders too, whereas java.io.File.mkdir fails unless the parent
        /// already exists.
        /// </summary>
        public bool Mkdir() => Mkdirs();

        public bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            if (System.IO.Directory.Exists(Path) && !System.IO.Directory.EnumerateFileSystemEntries(Path).Any())
            {
                System.IO.Directory.Delete(Path);
                return true;
            }
            return false;
        }

        /// <summary>Read permission for others: a file on this host is readable by the host already.</summary>
        public bool SetReadable(bool readable, bool ownerOnly) => Exists();

        public File[] ListFiles()
            => IsDirectory ? System.IO.Directory.GetFileSystemEntries(Path).Select(p => new File(p)).ToArray() : null;

        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Util
{
    public interface IComparator : Android.Runtime.IJavaObject
    {
        int Compare(Java.Lang.Object o1, Java.Lang.Object o2);
    }

    public class Collections : Java.Lang.Object
    {
        public static Java.Lang.Object Min(ICollection collection, IComparator comparator)
            => Pick(collection, comparator, -1);

        public static Java.Lang.Object Max(ICollection collection, IComparator comparator)
            => Pick(collection, comparator, 1);

        private static Java.Lang.Object Pick(ICollection collection, IComparator comparator, int sign)
        {
            Java.Lang.Object best = null;
            bool any = false;
            foreach (Java.Lang.Object item in collection)
            {
                if (!any || Math.Sign(comparator.Compare(item, best)) == sign) best = item;
                any = true;
            }
            // An empty collection throws InvalidOperationException here instead of Java's
            // NoSuchElementException.
            if (!any) throw new InvalidOperationException("NoSuchElementException: the collection is empty.");
            return best;
        }
    }
}

namespace Java.Util.Concurrent
{
    public sealed class TimeUnit : Java.Lang.Object
    {
        private readonly long mTicks;

        private TimeUnit(long ticks) => mTicks = ticks;

        public static TimeUnit Nanoseconds { get; } = new TimeUnit(0);
        public static TimeUnit Microseconds { get; } = new TimeUnit(10);
        public static TimeUnit Milliseconds { get; } = new TimeUnit(TimeSpan.TicksPerMillisecond);
        public static TimeUnit Seconds { get; } = new TimeUnit(TimeSpan.TicksPerSecond);
        public static TimeUnit Minutes { get; } = new TimeUnit(TimeSpan.TicksPerMinute);

        internal TimeSpan ToTimeSpan(long amount)
            => mTicks == 0 ? TimeSpan.FromTicks(amount / 100) : TimeSpan.FromTicks(amount * mTicks);
    }

    /// <summary>java.util.concurrent.Semaphore on SemaphoreSlim (no upper bound, as in Java).</summary>
    public class Semaphore : Java.Lang.Object
    {
        private readonly SemaphoreSlim mSemaphore;

        /// <summary>
        /// A negative count throws ArgumentOutOfRangeException from SemaphoreSlim, whereas Java
        /// accepts negative permits, meaning releases must come before any acquire succeeds.
        /// </summary>
        public Semaphore(int permits)
        {
            mSemaphore = new SemaphoreSlim(permits);
        }

        public int AvailablePermits() => mSemaphore.CurrentCount;

        public void Acquire() => mSemaphore.Wait();

        public bool TryAcquire() => mSemaphore.Wait(0);

        /// <summary>
        /// SemaphoreSlim waits forever on exactly -1 ms and throws on other negative spans, whereas
        /// Java treats any timeout of zero or less as no wait.
        /// </summary>
        public bool TryAcquire(long timeout, TimeUnit unit) => mSemaphore.Wait(unit.ToTimeSpan(timeout));

        public void Release() => mSemaphore.Release();
    }
}

namespace Java.Nio
{
    /// <summary>java.nio.ByteBuffer over a byte array.</summary>
    public class ByteBuffer : Java.Lang.Object
    {
        private readonly byte[] mData;
        private int mPosition;

        public ByteBuffer(byte[] data)
        {
            mData = data ?? Array.Empty<byte>();
        }

        /// <summary>
        /// Copies the array, unlike Java's wrap, which shares it, so later writes to the array are
        /// not seen through the buffer.
        /// </summary>
        public static ByteBuffer Wrap(byte[] data) => new ByteBuffer((byte[])data.Clone());

        public int Capacity() => mData.Length;

        public int Position() => mPosition;

        public int Remaining() => mData.Length - mPosition;

        public ByteBuffer Rewind()
        {
            mPosition = 0;
            return this;
        }

        public ByteBuffer Get(byte[] destination)
        {
            // Underflow throws InvalidOperationException rather than Java's
            // BufferUnderflowException; no bytes are copied and the position stays.
            if (destination.Length > Remaining()) throw new InvalidOperationException("BufferUnderflowException");
            Array.Copy(mData, mPosition, destination, 0, destination.Length);
            mPosition += destination.Length;
            return this;
        }
    }
}

namespace Java.Net
{
    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException() { }
        public UnknownHostException(string message) : base(message) { }
    }

    public class URL : Java.Lang.Object
    {
        public URL(string spec)
        {
            if (!System.Uri.TryCreate(spec, System.UriKind.Absolute, out var uri)) throw new MalformedURLException("no protocol: " + spec);
            Uri = uri;
        }

        internal System.Uri Uri { get; }

        public URLConnection OpenConnection() => new URLConnection(Uri);

        public override string ToString() => Uri.ToString();
    }

    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }

    /// <summary>A connection that connects (an HTTP GET) when its response is first asked for.</summary>
    public class URLConnection : Java.Lang.Object
    {
        private static readonly System.Net.Http.HttpClient sHttp = new System.Net.Http.HttpClient { Timeout = System.TimeSpan.FromSeconds(30) };
        private readonly System.Uri mUri;
        private long? mLength;

        internal URLConnection(System.Uri uri) => mUri = uri;

        /// <summary>The Content-Length of the response, or -1 when it has none.</summary>
        public int ContentLength
        {
            get
            {
                if (mLength == null) Connect();
                // A length beyond int.MaxValue wraps around in this cast, where Java's
                // getContentLength returns -1.
                return (int)mLength.Value;
            }
        }

        /// <summary>
        /// Each call sends a new GET request, while Java ignores connect on an already open
        /// connection.
        /// </summary>
        public void Connect()
        {
            try
            {
                using var response = sHttp.GetAsync(mUri, System.Net.Http.HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult();
                mLength = response.Content.Headers.ContentLength ?? -1;
            }
            catch (System.Net.Http.HttpRequestException ex) when (ex.InnerException is System.Net.Sockets.SocketException socket
                && socket.SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound)
            {
                throw new UnknownHostException(mUri.Host);
            }
            catch (System.Exception ex) when (ex is System.Net.Http.HttpRequestException || ex is System.Threading.Tasks.TaskCanceledException)
            {
                throw new Java.IO.IOException(ex.Message);
            }
        }
    }
}
