// Stand-in for the maker's web services: the small state the stand-in answers from.
using System;
using System.Collections.Generic;
using System.Text;

namespace CloudServicesStandIn
{
    public sealed class ServiceState
    {
        public ServiceState()
        {
            Version = "2.4.0";
            Endpoints = new List<string> { "products", "documenttypes", "system/errors", "availability", "update" };

            var manual = new DocumentTypeItem { Id = Guid.Parse("5b1b6a1e-0000-4000-8000-000000000001"), Name = "Manual", Description = "Operating instructions" };
            var firmware = new DocumentTypeItem { Id = Guid.Parse("5b1b6a1e-0000-4000-8000-000000000002"), Name = "Firmware", Description = "Device firmware" };
            DocumentTypes.Add(manual);
            DocumentTypes.Add(firmware);

            Products.Add(new ProductItem { Id = Guid.Parse("8d0a3c52-0000-4000-8000-000000000001"), PartNumber = "8022151", TypeCode = "CPX-AP-I-EP", ProductGroup = "Terminals", Description = "Bus node", State = 1 });
            Products.Add(new ProductItem { Id = Guid.Parse("8d0a3c52-0000-4000-8000-000000000002"), PartNumber = "8047502", TypeCode = "CMMT-AS-C2", ProductGroup = "Drives", Description = "Servo drive", State = 1 });
            Products.Add(new ProductItem { Id = Guid.Parse("8d0a3c52-0000-4000-8000-000000000003"), PartNumber = "574173", TypeCode = "CPX-FB33", ProductGroup = "Terminals", Description = "Bus node (expired)", State = 3 });

            AddDocument("8022151", manual.Id, "cpx-ap-i-ep_manual_en.pdf", "1.0.0", "en", Encoding.UTF8.GetBytes("%PDF-1.4 manual CPX-AP-I-EP"));
            AddDocument("8022151", manual.Id, "cpx-ap-i-ep_manual_de.pdf", "1.1.0", "de", Encoding.UTF8.GetBytes("%PDF-1.4 Handbuch CPX-AP-I-EP"));
            AddDocument("8022151", firmware.Id, "cpx-ap-i-ep_fw_1.6.2.zip", "1.6.2", "en", new byte[] { 0x50, 0x4B, 0x03, 0x04, 1, 6, 2 });

            UpdateCatalogue.Add(new UpdateItem { ItemId = Guid.Parse("c0ffee00-0000-4000-8000-000000000001"), ComponentTypeId = Guid.Parse("a11ce000-0000-4000-8000-000000000001"), Version = "3.2.0", Name = "Suite", Title = "Automation Suite", Language = "en-US", ReleaseNotes = "Faster scan." });
            UpdateCatalogue.Add(new UpdateItem { ItemId = Guid.Parse("c0ffee00-0000-4000-8000-000000000002"), ComponentTypeId = Guid.Parse("a11ce000-0000-4000-8000-000000000002"), Version = "1.4.1", Name = "CPX-AP plug-in", Title = "CPX-AP plug-in", Language = "en-US", ReleaseNotes = "New modules." });

            AddApp(new AppItem { Id = Guid.Parse("a9900000-0000-4000-8000-000000000001"), Name = "Data logger", Version = "1.2.0", Manufacturer = "Zallevia SE",
                Identifier = "datalogger", PartNumber = "8022151", TypeCode = "CPX-AP-I-EP", MinFirmwareVersion = "1.6.0", Content = Encoding.UTF8.GetBytes("PK data logger 1.2.0") });

            AddIodd(new IoddItem { Id = 101, VendorId = 333, DeviceId = 4711, Version = "1.0.0", VendorName = "Zallevia SE", DeviceName = "SPAU pressure sensor", DeviceFamily = "Sensors", DeviceDescriptionFileNameWithoutExtension = "Zallevia-SPAU-20180101-IODD1.1", Revision = "1.1" });
            AddIodd(new IoddItem { Id = 102, VendorId = 333, DeviceId = 4711, Version = "1.2.0", VendorName = "Zallevia SE", DeviceName = "SPAU pressure sensor", DeviceFamily = "Sensors", DeviceDescriptionFileNameWithoutExtension = "Zallevia-SPAU-20210301-IODD1.1", Revision = "1.1" });
            AddIodd(new IoddItem { Id = 201, VendorId = 555, DeviceId = 9, Version = "2.0.0", VendorName = "Other Sensors GmbH", DeviceName = "Flow meter", DeviceFamily = "Sensors", DeviceDescriptionFileNameWithoutExtension = "Other-Flow-20200101-IODD1.1", Revision = "1.1" });

            Articles.Add(new Article { Id = 8022151, TypeDescription = "CPX-AP-I-EP", MaterialType = "HAWA" });
            Articles.Add(new Article { Id = 8047502, TypeDescription = "CMMT-AS-C2", MaterialType = "HAWA" });
            Articles.Add(new Article { Id = 9100001, TypeDescription = "Motion licence S", MaterialType = "SOFP" });
            Articles.Add(new Article { Id = 9100002, TypeDescription = "Motion licence M", MaterialType = "SOFP" });
            Articles.Add(new Article { Id = 9100003, TypeDescription = "Service kit", MaterialType = "ZUBE" });
            Accessories.Add(Tuple.Create(8047502, 9100001));
            Accessories.Add(Tuple.Create(8047502, 9100002));
            Accessories.Add(Tuple.Create(8047502, 9100003));
            Accessories.Add(Tuple.Create(8022151, 9100002));
        }

        public string Version { get; set; }

        public List<string> Endpoints { get; }

        public List<ProductItem> Products { get; } = new List<ProductItem>();

        public List<DocumentTypeItem> DocumentTypes { get; } = new List<DocumentTypeItem>();

        public List<DocumentItem> Documents { get; } = new List<DocumentItem>();

        /// <summary>Stored blobs by name (document contents, update packages, uploaded reports).</summary>
        public Dictionary<string, byte[]> Blobs { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Blobs of the Azure storage stand-in by "container/blob".</summary>
        public Dictionary<string, AzureBlob> AzureBlobs { get; } = new Dictionary<string, AzureBlob>(StringComparer.Ordinal);

        public List<ErrorReport> ErrorReports { get; } = new List<ErrorReport>();

        public List<UpdateItem> UpdateCatalogue { get; } = new List<UpdateItem>();

        public Dictionary<long, JobItem> Jobs { get; } = new Dictionary<long, JobItem>();

        public long NextJobId { get; set; } = 1;

        public List<Article> Articles { get; } = new List<Article>();

        /// <summary>(device article id, accessory article id) pairs of the PIM hub.</summary>
        public List<Tuple<int, int>> Accessories { get; } = new List<Tuple<int, int>>();

        public List<IoddItem> Iodds { get; } = new List<IoddItem>();

        /// <summary>The app store's apps; their packages are blobs named after the app.</summary>
        public List<AppItem> Apps { get; } = new List<AppItem>();

        public void AddApp(AppItem app)
        {
            Apps.Add(app);
            Blobs[app.BlobName] = app.Content;
        }

        /// <summary>Telemetry items received by the ingestion endpoint, in arrival order.</summary>
        public List<TelemetryItem> TelemetryItems { get; } = new List<TelemetryItem>();

        public void AddIodd(IoddItem iodd)
        {
            iodd.ReleaseDate = new DateTimeOffset(2021, 3, 1, 0, 0, 0, TimeSpan.Zero);
            iodd.Variants.Add(new IoddVariant { Id = iodd.Id * 10, ProductName = iodd.DeviceName, ProductId = iodd.DeviceId.ToString(), ProductDescription = iodd.DeviceFamily });
            Iodds.Add(iodd);
            Blobs[iodd.DeviceDescriptionFileNameWithoutExtension + ".zip"] = Encoding.UTF8.GetBytes("PK IODD " + iodd.Id + " " + iodd.Version);
        }

        public DocumentItem AddDocument(string partNumber, Guid typeId, string name, string version, string language, byte[] content)
        {
            var document = new DocumentItem
            {
                Id = Guid.NewGuid(),
                PartNumber = partNumber,
                TypeId = typeId,
                Name = name,
                Title = name,
                Version = version,
                Language = language,
                Size = content.Length
            };
            Documents.Add(document);
            Blobs[name] = content;
            return document;
        }
    }

    public sealed class TelemetryItem
    {
        /// <summary>The kind of item: EventData, MetricData, ...</summary>
        public string Type { get; set; }

        /// <summary>The event's or the (first) metric's name.</summary>
        public string Name { get; set; }

        /// <summary>The whole item as received.</summary>
        public string Json { get; set; }
    }

    public sealed class ProductItem
    {
        public Guid Id { get; set; }
        public string PartNumber { get; set; }
        public string TypeCode { get; set; }
        public string ProductGroup { get; set; }
        public string Description { get; set; }
        public int State { get; set; }
    }

    public sealed class DocumentTypeItem
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public sealed class DocumentItem
    {
        public Guid Id { get; set; }
        public string PartNumber { get; set; }
        public Guid TypeId { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Version { get; set; }
        public string Language { get; set; }
        public long Size { get; set; }
    }

    public sealed class ErrorReport
    {
        public Guid Id { get; set; }
        public string Label { get; set; }
        public string Hashcode { get; set; }
        public string BlobName { get; set; }
    }

    public sealed class AppItem
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Manufacturer { get; set; }
        public string Identifier { get; set; }
        public string PartNumber { get; set; }
        public string TypeCode { get; set; }
        public string MinFirmwareVersion { get; set; }
        public byte[] Content { get; set; }
        public string BlobName => Identifier + "_" + Version + ".app";
    }

    public sealed class UpdateItem
    {
        public Guid ItemId { get; set; }
        public Guid ComponentTypeId { get; set; }
        public string Version { get; set; }
        public string Language { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string ReleaseNotes { get; set; }
    }

    public sealed class JobItem
    {
        public long Id { get; set; }
        public string JobType { get; set; }
        public string JobStatus { get; set; }
        public DateTime StartTime { get; set; }
        public List<KeyValuePair<string, string>> Items { get; } = new List<KeyValuePair<string, string>>();
    }

    public sealed class IoddItem
    {
        public int Id { get; set; }
        public int VendorId { get; set; }
        public int DeviceId { get; set; }
        public string Version { get; set; }
        public string VendorName { get; set; }
        public DateTimeOffset ReleaseDate { get; set; }
        public string DeviceFamily { get; set; }
        public string DeviceName { get; set; }
        public string DeviceDescriptionFileNameWithoutExtension { get; set; }
        public string Revision { get; set; }
        public List<IoddVariant> Variants { get; } = new List<IoddVariant>();
    }

    public sealed class IoddVariant
    {
        public int Id { get; set; }
        public string ProductName { get; set; }
        public string ProductId { get; set; }
        public string ProductDescription { get; set; }
    }

    public sealed class Article
    {
        public int Id { get; set; }
        public string TypeDescription { get; set; }
        public string MaterialType { get; set; }
    }
}
