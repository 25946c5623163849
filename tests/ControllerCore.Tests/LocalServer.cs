using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ControllerCore.Tests
{
    /// <summary>
    /// An HttpListener on 127.0.0.1 that records the last request and answers with the set status and body.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener mListener = new HttpListener();

        public LocalServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            mListener.Prefixes.Add(BaseUrl + "/");
            mListener.Start();
            Task.Run(Serve);
        }

        public string BaseUrl { get; }

        public int Status { get; set; } = 200;

        public string ResponseBody { get; set; } = "[]";

        public string Method, PathAndQuery, Authorization, AppVersion, AcceptEncoding, RequestBody;

        private async Task Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try { context = await mListener.GetContextAsync(); }
                catch (Exception) { return; }
                using (var reader = new StreamReader(context.Request.InputStream))
                    RequestBody = await reader.ReadToEndAsync();
                Method = context.Request.HttpMethod;
                PathAndQuery = context.Request.Url.PathAndQuery;
                Authorization = context.Request.Headers["Authorization"];
                AppVersion = context.Request.Headers["AppVersion"];
                AcceptEncoding = context.Request.Headers["Accept-Encoding"];
                context.Response.StatusCode = Status;
                var bytes = System.Text.Encoding.UTF8.GetBytes(ResponseBody);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => mListener.Close();
    }
}
