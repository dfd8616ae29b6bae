// Stand-in for the maker's ID update service: availability and update jobs over a small catalogue of items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CloudServicesStandIn
{
    internal sealed class JobsApi
    {
        private readonly CloudServer _server;

        public JobsApi(CloudServer server)
        {
            _server = server;
        }

        private ServiceState State => _server.State;

        public void Handle(Request request, Reply reply)
        {
            var kind = request.Segment(0) == "availability" ? "AvailabilityJob" : request.Segment(0) == "firmware" ? "FirmwareJob" : "UpdateJob";
            var second = request.Segment(1);

            if (second == null)
            {
                if (request.Method == "POST")
                {
                    Post(kind, request, reply);
                }
                else
                {
                    reply.SetJson(new { items = State.Jobs.Values.Where(j => j.JobType == kind).Select(ToJson).ToList() });
                }
                return;
            }

            if (second == "count")
            {
                reply.SetJson(State.Jobs.Values.Count(j => j.JobType == kind));
                return;
            }

            if (!long.TryParse(second, out var id) || !State.Jobs.TryGetValue(id, out var job) || job.JobType != kind)
            {
                reply.NotFound("Job " + second);
                return;
            }

            if (request.Method == "DELETE")
            {
                State.Jobs.Remove(id);
                reply.Status = 204;
                return;
            }

            if (request.Segment(2) == "content")
            {
                if (kind == "AvailabilityJob")
                {
                    Availability(job, reply);
                }
                else if (kind == "FirmwareJob")
                {
                    Firmware(job, reply);
                }
                else
                {
                    UpdatePackage(job, reply);
                }
                return;
            }

            reply.SetJson(ToJson(job));
        }

        private void Post(string kind, Request request, Reply reply)
        {
            JArray configurations;
            try
            {
                configurations = JArray.Parse(request.Body);
            }
            catch (Exception)
            {
                reply.Status = 400;
                reply.SetJson(new { code = "BAD_REQUEST", message = "The body must be a list of configurations." });
                return;
            }

            var job = new JobItem { Id = State.NextJobId++, JobType = kind, JobStatus = "READY", StartTime = DateTime.UtcNow };
            foreach (var configuration in configurations.OfType<JObject>())
            {
                var items = PortalApi.Property(configuration, "configurations") as JArray;
                foreach (var item in items?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
                {
                    var key = (string)(PortalApi.Property(item, "name") ?? PortalApi.Property(item, "key"));
                    var value = (string)PortalApi.Property(item, "value");
                    job.Items.Add(new KeyValuePair<string, string>(key, value));
                }
            }

            State.Jobs[job.Id] = job;
            reply.Status = 201;
            reply.SetJson(ToJson(job));
        }

        private void Availability(JobItem job, Reply reply)
        {
            var newer = new List<UpdateItem>();
            foreach (var item in job.Items)
            {
                if (!Guid.TryParse(item.Key, out var typeId) || !System.Version.TryParse(item.Value ?? "", out var installed))
                {
                    continue;
                }

                newer.AddRange(State.UpdateCatalogue.Where(u =>
                    (u.ComponentTypeId == typeId || u.ItemId == typeId) && System.Version.Parse(u.Version) > installed));
            }

            if (newer.Count == 0)
            {
                reply.Status = 204;
                return;
            }

            reply.SetJson(newer.Distinct().Select(u => new
            {
                itemId = u.ItemId,
                componentTypeId = u.ComponentTypeId,
                version = u.Version,
                language = u.Language,
                name = u.Name,
                title = u.Title,
                description = u.Title,
                releaseNotes = u.ReleaseNotes,
                dependencies = new object[0]
            }).ToList());
        }

        /// <summary>Firmware documents newer than the posted version, per posted product (id or part number).</summary>
        private void Firmware(JobItem job, Reply reply)
        {
            var firmwareType = State.DocumentTypes.First(t => t.Name == "Firmware").Id;
            var found = new List<object>();
            foreach (var item in job.Items)
            {
                var product = State.Products.FirstOrDefault(p => p.Id.ToString() == item.Key || p.PartNumber == item.Key);
                if (product == null || !System.Version.TryParse(item.Value ?? "", out var installed))
                {
                    continue;
                }

                found.AddRange(State.Documents
                    .Where(d => d.PartNumber == product.PartNumber && d.TypeId == firmwareType && System.Version.Parse(d.Version) > installed)
                    .Select(d => new { documentId = d.Id, productIds = new[] { product.Id }, name = d.Name, version = d.Version, size = d.Size, url = _server.Portal.BlobUrl(d.Name) }));
            }

            if (found.Count == 0)
            {
                reply.Status = 204;
                return;
            }

            reply.SetJson(found);
        }

        /// <summary>The app store's search: the apps for a part number and/or type code, grouped by part number.</summary>
        public void AppSearch(Request request, Reply reply)
        {
            var partNumber = request.Query["partnumber"];
            var typeCode = request.Query["typecode"];
            var apps = State.Apps.Where(a => (string.IsNullOrEmpty(partNumber) || a.PartNumber == partNumber)
                                             && (string.IsNullOrEmpty(typeCode) || a.TypeCode == typeCode));
            reply.SetJson(apps.GroupBy(a => a.PartNumber).ToDictionary(g => g.Key, g => g.Select(a => new
            {
                guid = a.Id,
                name = a.Name,
                version = a.Version,
                language = request.Query["culture"],
                url = _server.Portal.BlobUrl(a.BlobName),
                hash = a.Id.ToString("N"),
                hashForFas = a.Id.ToString(),
                appInfoManufacturer = a.Manufacturer,
                appInfoName = a.Name,
                appInfoVersion = a.Version,
                appInfominFirmwareVersion = a.MinFirmwareVersion,
                appInfoIdentifier = a.Identifier,
                productIdentifiers = new[] { new { partNumber = a.PartNumber, typeCode = a.TypeCode } }
            }).ToList()));
        }

        /// <summary>Product search of the ID service: by text and/or by product ids.</summary>
        public void ProductSearch(Request request, Reply reply)
        {
            IEnumerable<ProductItem> products = State.Products;
            var search = request.Query["search"];
            if (!string.IsNullOrEmpty(search))
            {
                products = products.Where(p => (p.PartNumber + " " + p.TypeCode + " " + p.Description).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            var ids = request.Query["ids"];
            if (!string.IsNullOrEmpty(ids))
            {
                var wanted = ids.Split(',').Select(Guid.Parse).ToList();
                products = products.Where(p => wanted.Contains(p.Id));
            }

            int.TryParse(request.Query["offset"], out var offset);
            int count = int.TryParse(request.Query["count"], out var c) && c > 0 ? c : int.MaxValue;
            reply.SetJson(products.Skip(offset).Take(count).Select(p => new
            {
                guid = p.Id,
                partNumber = p.PartNumber,
                typeCode = p.TypeCode,
                description = p.Description,
                productGroup = p.ProductGroup,
                state = p.State
            }).ToList());
        }

        private void UpdatePackage(JobItem job, Reply reply)
        {
            var wanted = job.Items
                .Select(i => Guid.TryParse(i.Key, out var itemId) ? State.UpdateCatalogue.FirstOrDefault(u => u.ItemId == itemId) : null)
                .Where(u => u != null)
                .ToList();
            if (wanted.Count == 0)
            {
                reply.Status = 204;
                return;
            }

            var blobName = $"update-{job.Id}.pkg";
            State.Blobs[blobName] = Encoding.UTF8.GetBytes(string.Join("\n", wanted.Select(u => u.ItemId + " " + u.Version)));
            reply.SetJson(new { blobName, uri = _server.Portal.BlobUrl(blobName), sasToken = "?sv=2019-02-02&sp=r&sig=standin", id = job.Id });
        }

        private static object ToJson(JobItem job)
        {
            return new
            {
                id = job.Id,
                jobType = job.JobType,
                jobStatus = job.JobStatus,
                startTime = job.StartTime.ToString("o"),
                runningTime = (DateTime.UtcNow - job.StartTime).TotalSeconds,
                ttl = 3600.0
            };
        }
    }
}
