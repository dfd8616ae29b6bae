// Stand-in for the maker's web services: one HttpListener on 127.0.0.1 that routes by the first path segment.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace CloudServicesStandIn
{
    public sealed class CloudServer : IDisposable
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public CloudServer(int port = 0)
        {
            Port = port > 0 ? port : FreePort();
            BaseUri = new Uri($"http://127.0.0.1:{Port}/");
            _listener.Prefixes.Add(BaseUri.ToString());
            State = new ServiceState();
            Portal = new PortalApi(this);
            Jobs = new JobsApi(this);
            Pim = new PimGraphQlApi(this);
            Iodd = new IoddApi(this);
            Azure = new AzureBlobApi(this);
            Telemetry = new TelemetryApi(this);
            SignIn = new SignInApi(this);
        }

        public int Port { get; }

        public Uri BaseUri { get; }

        public ServiceState State { get; }

        internal PortalApi Portal { get; }

        internal JobsApi Jobs { get; }

        internal PimGraphQlApi Pim { get; }

        internal IoddApi Iodd { get; }

        internal AzureBlobApi Azure { get; }

        internal TelemetryApi Telemetry { get; }

        internal SignInApi SignIn { get; }

        /// <summary>Raised after a batch of telemetry items was stored in <see cref="ServiceState.TelemetryItems"/>.</summary>
        public event EventHandler TelemetryReceived;

        internal void RaiseTelemetryReceived()
        {
            TelemetryReceived?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Number of requests answered so far.</summary>
        public int RequestCount { get; private set; }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Loop) { IsBackground = true, Name = "CloudServicesStandIn" };
            _thread.Start();
        }

        public void Dispose()
        {
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var reply = new Reply();
            try
            {
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var request = new Request(context.Request.HttpMethod, context.Request.Url, body.ToArray(), context.Request.Headers);
                lock (State)
                {
                    RequestCount++;
                    Route(request, reply);
                }
            }
            catch (Exception ex)
            {
                reply.Status = 500;
                reply.SetJson(new { code = "SERVER_ERROR", message = ex.Message });
            }

            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                foreach (var header in reply.Headers)
                {
                    context.Response.AddHeader(header.Key, header.Value);
                }

                context.Response.ContentLength64 = reply.Body.Length;
                if (!reply.HeadOnly)
                {
                    context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                }

                context.Response.OutputStream.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        private void Route(Request request, Reply reply)
        {
            switch (request.Segment(0))
            {
                case "id":
                    RouteIdService(request.Shift(), reply);
                    break;
                case "ioddfiles":
                    Iodd.Handle(request, reply);
                    break;
                case "wibu":
                    // Wibu tickets and licences: refused (403, no body), so no ticket or activation is ever handed out.
                    reply.Status = 403;
                    break;
                case "license":
                    // The licence server stand-in refuses every request: nothing it answers activates or grants anything.
                    reply.Status = 403;
                    reply.SetJson(new { code = "LICENSE_REFUSED", message = "The licence service stand-in refuses every request." });
                    break;
                case "azure":
                    Azure.Handle(request.Shift(), reply);
                    break;
                case "graphql":
                    Pim.Handle(request, reply);
                    break;
                case "telemetry":
                    Telemetry.Handle(request.Shift(), reply);
                    break;
                case "signin":
                    SignIn.Handle(request.Shift(), reply);
                    break;
                default:
                    Portal.Handle(request, reply);
                    break;
            }
        }

        /// <summary>The ID service (below "id/"): jobs, product search and IODD.</summary>
        private void RouteIdService(Request request, Reply reply)
        {
            switch (request.Segment(0))
            {
                case "availability":
                case "update":
                case "firmware":
                    Jobs.Handle(request, reply);
                    break;
                case "products":
                    Jobs.ProductSearch(request, reply);
                    break;
                case "app":
                    Jobs.AppSearch(request, reply);
                    break;
                case "iodd":
                    Iodd.Handle(request, reply);
                    break;
                case "telemetry" when request.Segment(1) == "login":
                    // The sign-in details: the provider is this server's sign-in service.
                    SignIn.LoginDetails(reply);
                    break;
                default:
                    reply.NotFound("id/" + string.Join("/", request.Segments));
                    break;
            }
        }

        internal static string ToJson(object value)
        {
            return JsonConvert.SerializeObject(value, JsonSettings);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
