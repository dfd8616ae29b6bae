// Stand-in for the maker's telemetry ingestion (the Application Insights track endpoint the suite's
// telemetry sends to): below "telemetry/", POST .../track takes the batch of telemetry items (JSON
// lines, gzip when the request says so), keeps them and reports them accepted.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CloudServicesStandIn
{
    internal sealed class TelemetryApi
    {
        private readonly CloudServer _server;

        public TelemetryApi(CloudServer server)
        {
            _server = server;
        }

        public void Handle(Request request, Reply reply)
        {
            if (request.Method != "POST" || request.Segments.LastOrDefault()?.ToLowerInvariant() != "track")
            {
                reply.NotFound("telemetry/" + string.Join("/", request.Segments));
                return;
            }

            var body = request.RawBody;
            if (string.Equals(request.Headers["Content-Encoding"], "gzip", StringComparison.OrdinalIgnoreCase))
            {
                using (var gzip = new GZipStream(new MemoryStream(body), CompressionMode.Decompress))
                using (var plain = new MemoryStream())
                {
                    gzip.CopyTo(plain);
                    body = plain.ToArray();
                }
            }

            var items = Encoding.UTF8.GetString(body)
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim())
                .Where(line => line.Length > 0)
                .Select(JObject.Parse)
                .ToList();
            foreach (var item in items)
            {
                _server.State.TelemetryItems.Add(new TelemetryItem
                {
                    Type = (string)item.SelectToken("data.baseType"),
                    Name = (string)item.SelectToken("data.baseData.name") ?? (string)item.SelectToken("data.baseData.metrics[0].name"),
                    Json = item.ToString(Newtonsoft.Json.Formatting.None)
                });
            }

            _server.RaiseTelemetryReceived();
            reply.SetJson(new { itemsReceived = items.Count, itemsAccepted = items.Count, errors = new object[0] });
        }
    }
}
