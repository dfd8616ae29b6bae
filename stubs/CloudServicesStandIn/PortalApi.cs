// Stand-in for the maker's MyPS/projects portal: products, documents, document types, version, error reports, blobs.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudServicesStandIn
{
    internal sealed class PortalApi
    {
        private static readonly string[] StateNames = { "Deleted", "Active", "StatusR", "Expired" };
        private readonly CloudServer _server;

        public PortalApi(CloudServer server)
        {
            _server = server;
        }

        private ServiceState State => _server.State;

        public void Handle(Request request, Reply reply)
        {
            switch (request.Segment(0))
            {
                case "products":
                    Products(request, reply);
                    break;
                case "documenttypes":
                    DocumentTypes(request, reply);
                    break;
                case "version":
                    reply.SetJson(State.Version);
                    break;
                case "endpoints":
                    reply.SetJson(State.Endpoints);
                    break;
                case "system":
                    if (request.Segment(1) == "errors")
                    {
                        ErrorReports(request, reply);
                    }
                    else
                    {
                        reply.NotFound(request.Url.AbsolutePath);
                    }
                    break;
                case "blobs":
                    Blob(request, reply);
                    break;
                default:
                    reply.NotFound(request.Url.AbsolutePath);
                    break;
            }
        }

        private void Products(Request request, Reply reply)
        {
            var partNumber = request.RawSegment(1);
            if (partNumber == null)
            {
                var found = FilterProducts(request).ToList();
                int offset = int.TryParse(request.Query["offset"], out var o) ? o : 0;
                int count = int.TryParse(request.Query["count"], out var c) ? c : int.MaxValue;
                var page = found.Skip(offset).Take(count).ToList();
                reply.SetJson(new { offset, count = page.Count, total = found.Count, productInfos = page.Select(ToJson) });
                return;
            }

            if (partNumber.Equals("count", StringComparison.OrdinalIgnoreCase) && request.Segments.Length == 2)
            {
                reply.SetJson(State.Products.Count);
                return;
            }

            var product = State.Products.FirstOrDefault(p => p.PartNumber.Equals(partNumber, StringComparison.OrdinalIgnoreCase));
            if (product == null)
            {
                reply.NotFound("Product " + partNumber);
                return;
            }

            if (request.Segment(2) == null)
            {
                reply.SetJson(ToJson(product));
                return;
            }

            if (request.Segment(2) != "documents")
            {
                reply.NotFound(request.Url.AbsolutePath);
                return;
            }

            var documents = State.Documents.Where(d => d.PartNumber == product.PartNumber);
            if (request.Segment(3) == null)
            {
                if (Guid.TryParse(request.Query["documenttypeid"], out var typeId))
                {
                    documents = documents.Where(d => d.TypeId == typeId);
                }

                var language = request.Query["language"];
                if (!string.IsNullOrEmpty(language))
                {
                    documents = documents.Where(d => d.Language.Equals(language, StringComparison.OrdinalIgnoreCase)
                        || language.StartsWith(d.Language + "-", StringComparison.OrdinalIgnoreCase));
                }

                if (int.TryParse(request.Query["count"], out var count))
                {
                    documents = documents.Take(count);
                }

                reply.SetJson(documents.Select(ToJson).ToList());
                return;
            }

            var document = Guid.TryParse(request.Segment(3), out var id) ? documents.FirstOrDefault(d => d.Id == id) : null;
            if (document == null)
            {
                reply.NotFound("Document " + request.Segment(3));
                return;
            }

            if (request.Segment(4) == "content")
            {
                reply.SetJson(new { id = document.Id, resourceUrl = BlobUrl(document.Name) });
            }
            else
            {
                reply.SetJson(ToJson(document));
            }
        }

        private IEnumerable<ProductItem> FilterProducts(Request request)
        {
            IEnumerable<ProductItem> products = State.Products;
            var partNumber = request.Query["partnumber"];
            if (!string.IsNullOrEmpty(partNumber))
            {
                products = products.Where(p => p.PartNumber.Equals(partNumber, StringComparison.OrdinalIgnoreCase));
            }

            var group = request.Query["productgroup"];
            if (!string.IsNullOrEmpty(group))
            {
                products = products.Where(p => p.ProductGroup.Equals(group, StringComparison.OrdinalIgnoreCase));
            }

            var state = request.Query["state"];
            if (!string.IsNullOrEmpty(state))
            {
                int wanted = Array.FindIndex(StateNames, n => n.Equals(state, StringComparison.OrdinalIgnoreCase));
                if (wanted < 0 && !int.TryParse(state, out wanted))
                {
                    wanted = -1;
                }

                products = products.Where(p => p.State == wanted);
            }

            return products;
        }

        private void DocumentTypes(Request request, Reply reply)
        {
            var second = request.Segment(1);
            if (second == null)
            {
                reply.SetJson(State.DocumentTypes.Select(ToJson).ToList());
            }
            else if (second == "count")
            {
                reply.SetJson(State.DocumentTypes.Count);
            }
            else
            {
                var type = Guid.TryParse(second, out var id) ? State.DocumentTypes.FirstOrDefault(t => t.Id == id) : null;
                if (type == null)
                {
                    reply.NotFound("Document type " + second);
                }
                else
                {
                    reply.SetJson(ToJson(type));
                }
            }
        }

        private void ErrorReports(Request request, Reply reply)
        {
            if (request.Method == "POST")
            {
                var posted = JObject.Parse(request.Body);
                var label = (string)Property(posted, "label");
                if (string.IsNullOrEmpty(label))
                {
                    reply.Status = 400;
                    reply.SetJson(new { code = "BAD_REQUEST", message = "An error report needs a label." });
                    return;
                }

                var report = new ErrorReport { Id = Guid.NewGuid(), Label = label, Hashcode = (string)Property(posted, "hashcode") };
                report.BlobName = "report-" + report.Id.ToString("N");
                State.ErrorReports.Add(report);
                reply.Status = 201;
                reply.SetJson(new { id = report.Id, resourceUrl = BlobUrl(report.BlobName) + "?sv=2019-02-02&sp=w&sig=standin" });
                return;
            }

            reply.SetJson(new
            {
                offset = 0,
                count = State.ErrorReports.Count,
                total = State.ErrorReports.Count,
                errorReportInfos = State.ErrorReports.Select(r => new { id = r.Id, label = r.Label, hashcode = r.Hashcode })
            });
        }

        private void Blob(Request request, Reply reply)
        {
            var name = request.RawSegment(1);
            if (name == null)
            {
                reply.NotFound("Blob");
                return;
            }

            if (request.Method == "PUT")
            {
                State.Blobs[name] = System.Text.Encoding.UTF8.GetBytes(request.Body);
                reply.Status = 201;
                return;
            }

            if (!State.Blobs.TryGetValue(name, out var content))
            {
                reply.NotFound("Blob " + name);
                return;
            }

            reply.ContentType = "application/octet-stream";
            reply.Headers["Content-Disposition"] = "attachment; filename=" + name;
            reply.Body = content;
        }

        internal string BlobUrl(string name)
        {
            return new Uri(_server.BaseUri, "blobs/" + Uri.EscapeDataString(name)).ToString();
        }

        internal static JToken Property(JObject value, string name)
        {
            return value.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        private static object ToJson(ProductItem p)
        {
            return new { id = p.Id, partNumber = p.PartNumber, typeCode = p.TypeCode, productGroup = p.ProductGroup, description = p.Description, state = p.State };
        }

        private object ToJson(DocumentItem d)
        {
            return new
            {
                id = d.Id, partNumber = d.PartNumber, typeId = d.TypeId, name = d.Name, title = d.Title, version = d.Version, language = d.Language, size = d.Size, url = BlobUrl(d.Name),
                // the product the document belongs to, as the portal lists it with each document
                productIdentifiers = new[] { new { partNumber = d.PartNumber, typeCode = State.Products.FirstOrDefault(p => p.PartNumber == d.PartNumber)?.TypeCode } }
            };
        }

        private static object ToJson(DocumentTypeItem t)
        {
            return new { id = t.Id, name = t.Name, description = t.Description };
        }
    }
}
