// Stand-in for the smaller parts of Mono.Android that the heads use: Android.Net (Uri, connectivity from
// Xamarin.Essentials' network state), Android.Telephony, Android.Provider (media and contacts URIs),
// Android.Preferences, Android.Webkit (the cookie store), Android.Accounts (accounts kept in the data
// folder), Android.Util, Android.Manifest, and the system services that Context.GetSystemService hands out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Xamarin.Essentials;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string Internet = "android.permission.INTERNET";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
        }
    }
}

namespace Android.Content
{
    /// <summary>The system services, one of each per process.</summary>
    internal static class SystemServices
    {
        private static readonly Dictionary<string, Java.Lang.Object> sServices = new Dictionary<string, Java.Lang.Object>();

        public static Java.Lang.Object Get(string name, Context context)
        {
            lock (sServices)
            {
                if (sServices.TryGetValue(name, out var service)) return service;
                service = name switch
                {
                    Context.NotificationService => new Android.App.NotificationManager(),
                    Context.ConnectivityService => new Android.Net.ConnectivityManager(),
                    Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                    Context.WindowService => new Android.Views.WindowManager(),
                    Context.CameraService => new Android.Hardware.Camera2.CameraManager(),
                    Context.AccountService => new Android.Accounts.AccountManager(),
                    Context.TelephonyService => new Android.Telephony.TelephonyManager(),
                    _ => null,
                };
                if (service != null) sServices[name] = service;
                return service;
            }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        private readonly string mText;

        private Uri(string text) => mText = text;

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));

        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        public string Scheme => mText.Contains(':') ? mText.Substring(0, mText.IndexOf(':')) : null;

        public string Path => System.Uri.TryCreate(mText, UriKind.Absolute, out var uri) ? System.Uri.UnescapeDataString(uri.AbsolutePath) : mText;

        public override string ToString() => mText;

        public override bool Equals(object obj) => obj is Uri other && other.mText == mText;

        public override int GetHashCode() => mText.GetHashCode();
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
        Ethernet = 9,
        None = -1,
    }

    public class Network : Java.Lang.Object
    {
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type, bool connected)
        {
            Type = type;
            IsConnected = connected;
        }

        public ConnectivityType Type { get; }
        public bool IsConnected { get; }
        public bool IsConnectedOrConnecting => IsConnected;
        public string TypeName => Type.ToString().ToUpperInvariant();
    }

    /// <summary>The network as Xamarin.Essentials' host reports it (one Ethernet link, up or down).</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        private static bool Up => EssentialsHost.NetworkAccess == NetworkAccess.Internet || EssentialsHost.NetworkAccess == NetworkAccess.ConstrainedInternet || EssentialsHost.NetworkAccess == NetworkAccess.Local;

        public NetworkInfo ActiveNetworkInfo => Up ? new NetworkInfo(ConnectivityType.Ethernet, true) : null;

        public Network ActiveNetwork => Up ? new Network() : null;
    }
}

namespace Android.Telephony
{
    public enum NetworkType
    {
        Unknown = 0,
        Gprs = 1,
        Edge = 2,
        Umts = 3,
        Cdma = 4,
        Evdo0 = 5,
        EvdoA = 6,
        OneXrtt = 7,
        Hsdpa = 8,
        Hsupa = 9,
        Hspa = 10,
        Iden = 11,
        EvdoB = 12,
        Lte = 13,
        Ehrpd = 14,
        Hspap = 15,
        Nr = 20,
    }

    /// <summary>No mobile radio on this host.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        public static TelephonyManager FromContext(Context context) => (TelephonyManager)context.GetSystemService(Context.TelephonyService);

        public NetworkType NetworkType => NetworkType.Unknown;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
            }
        }

        public static class Files
        {
            public static Android.Net.Uri GetContentUri(string volumeName) => Android.Net.Uri.Parse("content://media/" + volumeName + "/file");
        }
    }

    public static class ContactsContract
    {
        public static class Contacts
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.contacts/contacts");
        }
    }

    public static class UserDictionary
    {
        public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://user_dictionary");
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
            => (context ?? Android.App.Application.Context).GetSharedPreferences(EssentialsHost.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Webkit
{
    /// <summary>The web views' cookie store (sign-in pages keep their session here).</summary>
    public class CookieManager : Java.Lang.Object
    {
        private readonly Dictionary<string, List<string>> mCookies = new Dictionary<string, List<string>>();

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetCookie(string url, string value)
        {
            lock (mCookies)
            {
                if (!mCookies.TryGetValue(url, out var list)) mCookies[url] = list = new List<string>();
                list.Add(value);
            }
        }

        public string GetCookie(string url)
        {
            lock (mCookies) return mCookies.TryGetValue(url, out var list) ? string.Join("; ", list) : null;
        }

        public bool HasCookies() { lock (mCookies) return mCookies.Count > 0; }

        public void RemoveAllCookie() { lock (mCookies) mCookies.Clear(); }

        public void RemoveAllCookies(Android.Webkit.IValueCallback callback)
        {
            bool had;
            lock (mCookies) { had = mCookies.Count > 0; mCookies.Clear(); }
            callback?.OnReceiveValue(Java.Lang.Object.Wrap(had));
        }

        public void Flush()
        {
        }
    }

    public interface IValueCallback : Android.Runtime.IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }
}

namespace Android.Accounts
{
    public class Account : Java.Lang.Object, Android.OS.IParcelable
    {
        public Account(string name, string type)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Type = type ?? throw new ArgumentNullException(nameof(type));
        }

        public string Name { get; }
        public string Type { get; }

        public override bool Equals(object obj) => obj is Account other && other.Name == Name && other.Type == Type;
        public override int GetHashCode() => (Name + "/" + Type).GetHashCode();
        public override string ToString() => "Account {name=" + Name + ", type=" + Type + "}";
    }

    /// <summary>The device's accounts, kept in the data folder (accounts.txt: one "type/name" a line).</summary>
    public class AccountManager : Java.Lang.Object
    {
        private static string FilePath => Path.Combine(EssentialsHost.DataDirectory, "accounts.txt");

        public static AccountManager Get(Context context) => (AccountManager)context.GetSystemService(Context.AccountService);

        public bool AddAccountExplicitly(Account account, string password, Android.OS.Bundle userdata)
        {
            lock (this)
            {
                var lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string>();
                var line = account.Type + "/" + account.Name;
                if (lines.Contains(line)) return false;
                lines.Add(line);
                File.WriteAllLines(FilePath, lines);
                return true;
            }
        }

        public Account[] GetAccountsByType(string type)
        {
            lock (this)
            {
                if (!File.Exists(FilePath)) return Array.Empty<Account>();
                return File.ReadAllLines(FilePath)
                    .Select(l => l.Split('/', 2))
                    .Where(p => p.Length == 2 && (type == null || p[0] == type))
                    .Select(p => new Account(p[1], p[0]))
                    .ToArray();
            }
        }
    }

    public class AccountAuthenticatorResponse : Java.Lang.Object
    {
    }

    public abstract class AbstractAccountAuthenticator : Java.Lang.Object
    {
        protected AbstractAccountAuthenticator(Context context)
        {
            IBinder = new Android.OS.Binder(this);
        }

        public Android.OS.IBinder IBinder { get; }

        public abstract Android.OS.Bundle EditProperties(AccountAuthenticatorResponse response, string accountType);
        public abstract Android.OS.Bundle AddAccount(AccountAuthenticatorResponse response, string accountType, string authTokenType, string[] requiredFeatures, Android.OS.Bundle options);
        public abstract Android.OS.Bundle ConfirmCredentials(AccountAuthenticatorResponse response, Account account, Android.OS.Bundle options);
        public abstract Android.OS.Bundle GetAuthToken(AccountAuthenticatorResponse response, Account account, string authTokenType, Android.OS.Bundle options);
        public abstract string GetAuthTokenLabel(string authTokenType);
        public abstract Android.OS.Bundle UpdateCredentials(AccountAuthenticatorResponse response, Account account, string authTokenType, Android.OS.Bundle options);
        public abstract Android.OS.Bundle HasFeatures(AccountAuthenticatorResponse response, Account account, string[] features);
    }
}

namespace Android.Util
{
    public class Size : Java.Lang.Object
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        public override bool Equals(object obj) => obj is Size other && other.Width == Width && other.Height == Height;
        public override int GetHashCode() => Width * 31 + Height;
        public override string ToString() => Width + "x" + Height;
    }

    public class Range : Java.Lang.Object
    {
        public Range(Java.Lang.Object lower, Java.Lang.Object upper)
        {
            Lower = lower;
            Upper = upper;
        }

        public Java.Lang.Object Lower { get; }
        public Java.Lang.Object Upper { get; }

        public override string ToString() => "[" + Lower + ", " + Upper + "]";
    }

    public class Rational : Java.Lang.Object
    {
        public Rational(int numerator, int denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public int Numerator { get; }
        public int Denominator { get; }

        public override string ToString() => Numerator + "/" + Denominator;
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity => Density;
        public int DensityDpi => (int)(Density * 160);
    }
}
