// Stand-in for the maker's IODD service: device descriptions by vendor, newest versions, details and the download
// (a redirect with a one-time key that the file address then checks).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudServicesStandIn
{
    internal sealed class IoddApi
    {
        private readonly CloudServer _server;
        private readonly Dictionary<string, int> _issuedKeys = new Dictionary<string, int>();

        public IoddApi(CloudServer server)
        {
            _server = server;
        }

        private ServiceState State => _server.State;

        public void Handle(Request request, Reply reply)
        {
            if (request.Segment(0) == "ioddfiles")
            {
                File(request, reply);
                return;
            }

            switch (request.Segment(1))
            {
                case "search":
                    var vendor = request.Query["DeviceVendorName"] ?? "";
                    reply.SetJson(State.Iodds.Where(d => d.VendorName.IndexOf(vendor, StringComparison.OrdinalIgnoreCase) >= 0).ToList());
                    return;
                case "details":
                    int.TryParse(request.Query["Id"], out var id);
                    var found = State.Iodds.FirstOrDefault(d => d.Id == id && d.VendorId.ToString() == request.Query["VendorId"] && d.DeviceId.ToString() == request.Query["DeviceId"]);
                    if (found == null)
                        reply.NotFound("IODD " + id);
                    else
                        reply.SetJson(found);
                    return;
                case null:
                    if (request.Method == "POST")
                        SearchUpdate(request, reply);
                    else
                        Redirect(request, reply);
                    return;
                default:
                    reply.NotFound(request.Url.AbsolutePath);
                    return;
            }
        }

        private void SearchUpdate(Request request, Reply reply)
        {
            bool all = string.Equals(request.Query["IncludeAllVersions"], "true", StringComparison.OrdinalIgnoreCase);
            var result = new List<IoddItem>();
            foreach (var entry in JArray.Parse(request.Body).OfType<JObject>())
            {
                int deviceId = (int)PortalApi.Property(entry, "deviceId");
                int vendorId = (int)PortalApi.Property(entry, "vendorId");
                var versions = State.Iodds.Where(d => d.DeviceId == deviceId && d.VendorId == vendorId)
                    .OrderByDescending(d => Version.Parse(d.Version)).ToList();
                result.AddRange(all ? versions : versions.Take(1));
            }

            reply.SetJson(result);
        }

        private void Redirect(Request request, Reply reply)
        {
            int.TryParse(request.Query["IoddId"], out var id);
            var found = State.Iodds.FirstOrDefault(d => d.Id == id && d.VendorId.ToString() == request.Query["VendorId"]);
            if (found == null)
            {
                reply.NotFound("IODD " + id);
                return;
            }

            var key = Guid.NewGuid().ToString("N");
            _issuedKeys[key] = id;
            reply.Status = 302;
            reply.Headers["Location"] = new Uri(_server.BaseUri, "ioddfiles/" + id).ToString();
            reply.Headers["X-API-KEY"] = key;
        }

        private void File(Request request, Reply reply)
        {
            int.TryParse(request.Segment(1), out var id);
            var key = request.Headers["X-API-KEY"];
            if (key == null || !_issuedKeys.TryGetValue(key, out var keyId) || keyId != id)
            {
                reply.Status = 401;
                reply.SetJson(new { code = "UNAUTHORIZED", message = "Unknown download key." });
                return;
            }

            _issuedKeys.Remove(key);
            var iodd = State.Iodds.First(d => d.Id == id);
            reply.ContentType = "application/zip";
            reply.Headers["Content-Disposition"] = "attachment; filename=" + iodd.DeviceDescriptionFileNameWithoutExtension + ".zip";
            reply.Body = State.Blobs[iodd.DeviceDescriptionFileNameWithoutExtension + ".zip"];
        }
    }
}
