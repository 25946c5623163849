using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Clients.Tests
{
    /// <summary>
    /// An HTTP listener on 127.0.0.1 (free port) that records the last request and answers with
    /// the status and JSON body the test sets.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public Uri BaseUri { get; }
        public int Status { get; set; } = 200;
        public string ResponseBody { get; set; } = "";
        public string Method { get; private set; }
        public string PathAndQuery { get; private set; }
        public string Body { get; private set; }
        public string Authorization { get; private set; }
        public string Header(string name) => lastHeaders?[name];
        private System.Collections.Specialized.NameValueCollection lastHeaders;

        public LocalServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUri = new Uri($"http://127.0.0.1:{port}/");
            listener.Prefixes.Add(BaseUri.ToString());
            listener.Start();
            _ = Task.Run(ServeAsync);
        }

        private async Task ServeAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                Method = context.Request.HttpMethod;
                PathAndQuery = context.Request.Url.PathAndQuery;
                Authorization = context.Request.Headers["Authorization"];
                lastHeaders = context.Request.Headers;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    Body = await reader.ReadToEndAsync();
                }
                var bytes = Encoding.UTF8.GetBytes(ResponseBody);
                context.Response.StatusCode = Status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
