// Stand-in for Azure blob storage (the part the cloud clients use): put, read properties of and read block blobs
// below "azure/{container}/{blob}", anonymous access, kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CloudServicesStandIn
{
    internal sealed class AzureBlobApi
    {
        private readonly CloudServer _server;
        private int _etag;

        public AzureBlobApi(CloudServer server)
        {
            _server = server;
        }

        private ServiceState State => _server.State;

        public void Handle(Request request, Reply reply)
        {
            reply.Headers["x-ms-version"] = request.Headers["x-ms-version"] ?? "2019-02-02";
            reply.Headers["x-ms-request-id"] = Guid.NewGuid().ToString();
            if (request.Segments.Length < 2)
            {
                Error(reply, 400, "InvalidUri");
                return;
            }

            var key = string.Join("/", request.Segments);
            switch (request.Method)
            {
                case "PUT":
                    Put(key, request, reply);
                    break;
                case "HEAD":
                case "GET":
                    Read(key, request, reply);
                    break;
                default:
                    Error(reply, 405, "UnsupportedHttpVerb");
                    break;
            }
        }

        private void Put(string key, Request request, Reply reply)
        {
            if (!string.Equals(request.Headers["x-ms-blob-type"], "BlockBlob", StringComparison.OrdinalIgnoreCase))
            {
                Error(reply, 400, "MissingRequiredHeader");
                return;
            }

            var blob = new AzureBlob
            {
                Content = request.RawBody,
                ETag = "\"0x8D" + (++_etag).ToString("X12", CultureInfo.InvariantCulture) + "\"",
                LastModified = DateTime.UtcNow
            };
            foreach (var name in request.Headers.AllKeys.Where(h => h.StartsWith("x-ms-meta-", StringComparison.OrdinalIgnoreCase)))
            {
                blob.Metadata[name.Substring("x-ms-meta-".Length)] = request.Headers[name];
            }

            State.AzureBlobs[key] = blob;
            reply.Status = 201;
            Describe(blob, reply, false);
        }

        private void Read(string key, Request request, Reply reply)
        {
            if (!State.AzureBlobs.TryGetValue(key, out var blob))
            {
                Error(reply, 404, "BlobNotFound");
                return;
            }

            Describe(blob, reply, true);
            reply.ContentType = "application/octet-stream";
            var range = request.Headers["x-ms-range"] ?? request.Headers["Range"];
            byte[] body = blob.Content;
            if (!string.IsNullOrEmpty(range) && range.StartsWith("bytes=", StringComparison.Ordinal))
            {
                var bounds = range.Substring(6).Split('-');
                long from = long.Parse(bounds[0], CultureInfo.InvariantCulture);
                long to = bounds.Length > 1 && bounds[1].Length > 0 ? Math.Min(long.Parse(bounds[1], CultureInfo.InvariantCulture), body.Length - 1) : body.Length - 1;
                body = body.Skip((int)from).Take((int)(to - from + 1)).ToArray();
                reply.Status = 206;
                reply.Headers["Content-Range"] = $"bytes {from}-{to}/{blob.Content.Length}";
            }

            reply.Body = body;
            reply.HeadOnly = request.Method == "HEAD";
        }

        private static void Describe(AzureBlob blob, Reply reply, bool withMetadata)
        {
            reply.Headers["ETag"] = blob.ETag;
            reply.Headers["Last-Modified"] = blob.LastModified.ToString("R", CultureInfo.InvariantCulture);
            reply.Headers["x-ms-request-server-encrypted"] = "false";
            if (!withMetadata)
            {
                return;
            }

            reply.Headers["x-ms-blob-type"] = "BlockBlob";
            reply.Headers["Accept-Ranges"] = "bytes";
            foreach (var pair in blob.Metadata)
            {
                reply.Headers["x-ms-meta-" + pair.Key] = pair.Value;
            }
        }

        private static void Error(Reply reply, int status, string code)
        {
            reply.Status = status;
            reply.Headers["x-ms-error-code"] = code;
            reply.ContentType = "application/xml";
            reply.Body = Encoding.UTF8.GetBytes($"<?xml version=\"1.0\" encoding=\"utf-8\"?><Error><Code>{code}</Code><Message>{code}</Message></Error>");
        }
    }

    public sealed class AzureBlob
    {
        public byte[] Content { get; set; }

        public string ETag { get; set; }

        public DateTime LastModified { get; set; }

        public Dictionary<string, string> Metadata { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
