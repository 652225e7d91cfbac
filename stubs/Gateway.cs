// Stand-in: the loopback HTTP server under both gateway stand-ins. Each request is answered in
// turn on one thread, with JSON computed by the gateway from what was sent and what it holds.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public abstract class Gateway
    {
        /// <summary>
        /// Listens on 127.0.0.1 at the given port, or at a free one when it is 0; returns the port.
        /// </summary>
        public int Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => { while (true) Serve(listener.GetContext()); }) { IsBackground = true }.Start();
            return port;
        }

        private void Serve(HttpListenerContext context)
        {
            JObject reply;
            try
            {
                using var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding);
                reply = Answer(context.Request, reader.ReadToEnd());
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                reply = new JObject { ["status"] = "failure", ["errorMessage"] = e.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }

        protected abstract JObject Answer(HttpListenerRequest request, string body);
    }
}
