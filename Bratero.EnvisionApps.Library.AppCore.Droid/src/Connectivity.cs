/*
 * Decides whether the device is online and can use the app's API, from Android's active network
 * state and by contacting a host. IsAboveBandwidth combines IsConnected with IsConnectedFast.
 * IsConnectedFast hands IsConnectionFast a NetworkType of Unknown, so that path always ends in the
 * blocking HTTP probe of IsHostReachable. The probe targets the on-premises API host chosen by the
 * B2C flag. IsApiReachable is a separate asynchronous check that sends a full HTTP request with a
 * timeout.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Telephony;
using Xamarin.Essentials;
using AppCore = Bratero.EnvisionApps.Library.AppCore;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class Connectivity : AppCore.Dependencies.INetworkLog
    {
        /// <summary>
        /// Same app-name rule as the login provider: "Alarm" takes precedence, and any other name
        /// is never B2C.
        /// </summary>
        private static bool IsB2CEnable =>
            AppInfo.Name.Contains("Alarm") ? GlobalSettings.IsAlarmB2CEnable :
            AppInfo.Name.Contains("E-data") && GlobalSettings.IsEdataB2CEnable;

        public bool IsAboveBandwidth()
        {
            // Because of short-circuit evaluation, IsConnectedFast runs only when a network is
            // active, so its networkInfo is non-null on this path.
            return IsConnected(global::Android.App.Application.Context) && IsConnectedFast(global::Android.App.Application.Context);
        }

        public static NetworkInfo GetNetworkInfo(Context context)
        {
            var cm = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            // Null when no network is active.
            return cm.ActiveNetworkInfo;
        }

        public static bool IsConnected(Context context)
        {
            var networkInfo = GetNetworkInfo(context);
            return networkInfo != null && networkInfo.IsConnected;
        }

        public static bool IsConnectedFast(Context context)
        {
            var networkInfo = GetNetworkInfo(context);
            var telephonyManager = TelephonyManager.FromContext(context);

            // Unknown is always passed, so the cellular cases are never chosen from here and the
            // result comes from probing the API host.
            return IsB2CEnable ? IsConnectionFast(networkInfo.Type, NetworkType.Unknown, GlobalSettings.ONPREM_API_URL_B2C)
                : IsConnectionFast(networkInfo.Type, NetworkType.Unknown, GlobalSettings.ONPREM_API_URL);
        }

        /// <summary>
        /// Check if the connection is fast
        /// </summary>
        /// <param name="type"></param>
        /// <param name="networkType"></param>
        /// <param name="apiUrl"></param>
        /// <returns>True if the connection is fast, false otherwise</returns>
        public static bool IsConnectionFast(ConnectivityType type, NetworkType networkType, string apiUrl)
        {
            // The result depends only on networkType. Listed slow generations return false and
            // faster ones return true, with no network traffic.
            switch (networkType)
            {
                case NetworkType.OneXrtt:
                    return false; // ~ 50-100 kbps

                case NetworkType.Edge:
                    return false; // ~ 50-100 kbps

                case NetworkType.Iden:
                    return false; // ~25 kbps

                // Mobile telephony data service EVDO revision A
                case NetworkType.EvdoA:
                    return true; // ~ 600-1400 kbps

                // Mobile telephony data service EVDO revision B
                case NetworkType.EvdoB:
                    return true; // ~ 5 Mbps

                // Mobile telephony data service EVDO revision 0
                case NetworkType.Evdo0:
                    return true; // ~ 400-1000 kbps

                case NetworkType.Umts:
                    return true; // ~ 400-7000 kbps

                case NetworkType.Hsdpa:
                    return true; // ~ 2-14 Mbps

                case NetworkType.Hsupa:
                    return true; // ~ 1-23 Mbps

                case NetworkType.Gprs:
                    return false; // ~ 100 kbps

                case NetworkType.Ehrpd:
                    return true; // ~ 1-2 Mbps
                
                case NetworkType.Hspa:
                    return true; // ~ 700-1700 kbps

                case NetworkType.Hspap:
                    return true; // ~ 10-20 Mbps

                case NetworkType.Lte:
                    return true; // ~ 10+ Mbps

                case NetworkType.Cdma:
                    return false; // ~ 14-64 kbps

                case NetworkType.Unknown:
                default:
                    return IsHostReachable(new System.Uri(apiUrl).Host);
            }
        }

        /// <summary>
        /// Returns true for a non-empty host when the probe on the worker thread completes without
        /// marking it unreachable.
        /// </summary>
        public static bool IsHostReachable(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }

            // Android network security restrictions don't allow this to operate on the main thread.
            bool isReachable = true;
            Thread t = new Thread(() =>
            {
                try
                {
                    // Reading ContentLength makes the request. A response that declares no length
                    // yields -1 and counts as unreachable, even though the host answered.
                    var length = new Java.Net.URL("http://" + host).OpenConnection().ContentLength;
                    if (length == -1)
                    {
                        isReachable = false;
                    }
                }
                catch (Java.Net.UnknownHostException e)
                {
                    isReachable = false;
                }
                catch (Java.IO.IOException e)
                {
                    isReachable = false;
                }
            });
            // The method starts the thread and waits for it before reading the result.
            t.Start();
            // Join blocks the caller until the probe finishes and sets no timeout of its own, so
            // the captured flag is final when read.
            t.Join();
            return isReachable;
        }

        public async Task<bool> IsApiReachable()
        {
            // Used as is when the app name matches neither "Alarm" nor "E-data".
            string hostToConnect = "https://www.google.com";
            return await Task.Run(() =>
            {
                try
                {
                    if (AppInfo.Name.Contains("Alarm"))
                    {
                        hostToConnect = GlobalSettings.IsAlarmB2CEnable ? GlobalSettings.CONTROLLERAPP_API_URL_B2C : GlobalSettings.CONTROLLERAPP_API_URL;
                    }
                    else if (AppInfo.Name.Contains("E-data"))
                    {
                        hostToConnect = GlobalSettings.IsEdataB2CEnable ? GlobalSettings.ONPREM_API_URL_B2C : GlobalSettings.ONPREM_API_URL;
                    }
                    var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hostToConnect);
                    // A 9000 ms timeout applies to the synchronous request, which runs on a
                    // thread-pool thread through Task.Run.
                    request.Timeout = 9000;
                    request.KeepAlive = true;
                    using (var response = (System.Net.HttpWebResponse)request.GetResponse())
                    {
                        response.Close();
                    }
                    return true;

                }
                catch (Exception e)
                {
                    // Any failure is reported as unreachable, including a timeout or a non-success
                    // status that GetResponse raises as WebException.
                    return false;
                }
            });
        }
    }
}
