// Stand-in for the maker's web services: a received request and the reply being built.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Web;

namespace CloudServicesStandIn
{
    internal sealed class Request
    {
        public Request(string method, Uri url, byte[] rawBody, NameValueCollection headers)
        {
            Method = method;
            Url = url;
            RawBody = rawBody;
            Body = Encoding.UTF8.GetString(rawBody);
            Headers = headers;
            Segments = url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Uri.UnescapeDataString).ToArray();
            Query = HttpUtility.ParseQueryString(url.Query);
        }

        private Request(Request outer)
        {
            Method = outer.Method;
            Url = outer.Url;
            Body = outer.Body;
            RawBody = outer.RawBody;
            Headers = outer.Headers;
            Segments = outer.Segments.Skip(1).ToArray();
            Query = outer.Query;
        }

        /// <summary>The same request seen below its first path segment (e.g. "id/update/3" as "update/3").</summary>
        public Request Shift()
        {
            return new Request(this);
        }

        public string Method { get; }

        public Uri Url { get; }

        public string Body { get; }

        public byte[] RawBody { get; }

        public NameValueCollection Headers { get; }

        public string[] Segments { get; }

        public NameValueCollection Query { get; }

        public string Segment(int index)
        {
            return index < Segments.Length ? Segments[index].ToLowerInvariant() : null;
        }

        public string RawSegment(int index)
        {
            return index < Segments.Length ? Segments[index] : null;
        }
    }

    internal sealed class Reply
    {
        public int Status { get; set; } = 200;

        public string ContentType { get; set; } = "application/json; charset=utf-8";

        public byte[] Body { get; set; } = new byte[0];

        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        /// <summary>A HEAD answer: the headers of <see cref="Body"/> without the bytes.</summary>
        public bool HeadOnly { get; set; }

        public void SetJson(object value)
        {
            ContentType = "application/json; charset=utf-8";
            Body = Encoding.UTF8.GetBytes(CloudServer.ToJson(value));
        }

        public void NotFound(string what)
        {
            Status = 404;
            SetJson(new { code = "NOT_FOUND", message = what + " not found." });
        }
    }
}
