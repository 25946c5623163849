using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tests.Shared
{
    /// <summary>
    /// An HTTP listener on 127.0.0.1 (free port) that records the last request and answers with
    /// the status and JSON body the test sets.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener mListener = new HttpListener();
        private NameValueCollection mHeaders;

        /// <summary>"http://127.0.0.1:PORT", without a closing slash.</summary>
        public string BaseUrl { get; }
        public int Status { get; set; } = 200;
        public string ResponseBody { get; set; } = "";
        public string Method { get; private set; }
        public string PathAndQuery { get; private set; }
        public string Body { get; private set; }
        public string Authorization { get; private set; }
        public string Header(string name) => mHeaders?[name];

        public LocalServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            mListener.Prefixes.Add(BaseUrl + "/");
            mListener.Start();
            _ = Task.Run(ServeAsync);
        }

        private async Task ServeAsync()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try { context = await mListener.GetContextAsync(); }
                catch (Exception) { return; }
                Method = context.Request.HttpMethod;
                PathAndQuery = context.Request.Url.PathAndQuery;
                Authorization = context.Request.Headers["Authorization"];
                mHeaders = context.Request.Headers;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    Body = await reader.ReadToEndAsync();
                var bytes = Encoding.UTF8.GetBytes(ResponseBody);
                context.Response.StatusCode = Status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => mListener.Close();
    }
}
