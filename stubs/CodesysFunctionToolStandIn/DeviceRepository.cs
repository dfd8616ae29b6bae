// Stand-in for the CODESYS device repository as the suite's CODESYS-based tool serves it (ICdsDeviceRepository,
// ICdsDeviceInstaller, ICdsDeviceInstallerSession of 174): a folder holding the installed device descriptions. An IODD
// (the IO-Link converter) is kept as it is given, under <folder>/<id>/<version>/, identified by its vendor and device id
// and document version, and listed again from the folder after a restart. CODESYS's own conversion of an IODD into a
// device description is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.Common.Contract.IO;

namespace CodesysFunctionToolStandIn
{
    public class DeviceRepository : ICdsDeviceRepository, ICdsDeviceInstaller
    {
        /// <summary>
        /// The device type of an installed IO-Link device; chosen because no file names it (beside the IO-Link master, 160,
        /// and port, 161, of the CODESYS host example's catalog).
        /// </summary>
        public const int IOLinkDeviceType = 162;

        private readonly string _folder;
        private readonly List<DeviceDescription> _devices = new List<DeviceDescription>();

        public DeviceRepository(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories))
            {
                using (var stream = File.OpenRead(file))
                {
                    var description = DeviceDescription.ReadIodd(stream);
                    if (description != null)
                    {
                        _devices.Add(description);
                    }
                }
            }
        }

        public Guid InstanceGuid { get; } = Guid.NewGuid();

        public IEnumerable<ICdsDeviceDescription> GetAllDevices(bool orderByNameAndVersion, int? filterType = null, string filterId = null, string filterVersion = null)
        {
            lock (_devices)
            {
                var devices = _devices.Where(d => (filterType == null || d.DeviceIdentification.Type == filterType)
                                                  && (filterId == null || d.DeviceIdentification.Id == filterId)
                                                  && (filterVersion == null || d.DeviceIdentification.Version == filterVersion));
                if (orderByNameAndVersion)
                {
                    devices = devices.OrderBy(d => d.DeviceInfo.Name).ThenBy(d => d.DeviceIdentification.Version);
                }

                return devices.ToArray();
            }
        }

        public ICdsDeviceDescription GetDeviceDescription(DeviceIdentification id)
        {
            lock (_devices)
            {
                return _devices.FirstOrDefault(d => Matches(d.DeviceIdentification, id));
            }
        }

        public DeviceInfo GetDeviceInfo(DeviceIdentification id)
        {
            return GetDeviceDescription(id)?.DeviceInfo ?? DeviceInfo.Unknown;
        }

        public ICdsDeviceInstallerSession CreateSession(Action<CdsDeviceInstallerProgress> installProgress = null)
        {
            return new InstallerSession(this);
        }

        /// <summary>
        /// Copies the IODD into the folder and lists it; one of the same identification is replaced.
        /// </summary>
        private DeviceIdentification[] Install(IFileInfo file)
        {
            byte[] content;
            using (var stream = file.OpenRead())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                content = memory.ToArray();
            }

            DeviceDescription description;
            using (var stream = new MemoryStream(content))
            {
                description = DeviceDescription.ReadIodd(stream);
            }

            if (description == null)
            {
                return Array.Empty<DeviceIdentification>();
            }

            var identification = description.DeviceIdentification;
            var folder = Path.Combine(_folder, identification.Id, identification.Version);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(file.Name)), content);

            lock (_devices)
            {
                _devices.RemoveAll(d => Matches(d.DeviceIdentification, identification));
                _devices.Add(description);
            }

            return new[] { identification };
        }

        private static bool Matches(DeviceIdentification a, DeviceIdentification b)
        {
            return a.Type == b.Type && a.Id == b.Id && a.Version == b.Version;
        }

        private sealed class InstallerSession : ICdsDeviceInstallerSession
        {
            private readonly DeviceRepository _repository;

            public InstallerSession(DeviceRepository repository)
            {
                _repository = repository;
            }

            public Task<IResult<DeviceIdentification[]>> InstallAsync(IFileInfo deviceDescriptionFile, CancellationToken ct = default(CancellationToken))
            {
                return InstallAsync(deviceDescriptionFile, DeviceDescriptionConverterIds.All, ct);
            }

            public Task<IResult<DeviceIdentification[]>> InstallAsync(IFileInfo deviceDescriptionFile, Guid deviceDescriptionConverterId, CancellationToken ct = default(CancellationToken))
            {
                ct.ThrowIfCancellationRequested();
                if (deviceDescriptionConverterId != DeviceDescriptionConverterIds.Iodd && deviceDescriptionConverterId != DeviceDescriptionConverterIds.All)
                {
                    return Task.FromResult<IResult<DeviceIdentification[]>>(new InstallResult(Array.Empty<DeviceIdentification>(), $"No converter {deviceDescriptionConverterId} is installed."));
                }

                var installed = _repository.Install(deviceDescriptionFile);
                return Task.FromResult<IResult<DeviceIdentification[]>>(installed.Length == 0
                    ? new InstallResult(installed, $"'{deviceDescriptionFile.Name}' is no IODD.")
                    : new InstallResult(installed));
            }

            public void Dispose()
            {
            }
        }

        private sealed class InstallResult : IResult<DeviceIdentification[]>
        {
            public InstallResult(DeviceIdentification[] value, params string[] errors)
            {
                Value = value;
                Errors = errors;
            }

            public DeviceIdentification[] Value { get; }

            public string[] Errors { get; }

            public bool HasErrors => Errors.Length > 0;
        }
    }

    /// <summary>An installed device description: its identification and the information CODESYS lists it with.</summary>
    public class DeviceDescription : ICdsDeviceDescription
    {
        private static readonly XNamespace Iodd = "http://www.io-link.com/IODD/2010/10";

        public DeviceDescription(DeviceIdentification deviceIdentification, DeviceInfo deviceInfo)
        {
            DeviceIdentification = deviceIdentification;
            DeviceInfo = deviceInfo;
        }

        public bool AllowTopLevel => false;

        public DeviceIdentification DeviceIdentification { get; }

        public DeviceInfo DeviceInfo { get; }

        /// <summary>
        /// The description of an IODD: vendor and device id (as the suite's IO-Link catalog writes them, e.g.
        /// "04D2_00001267"), document version, device name and vendor; null when the stream holds no IODD.
        /// </summary>
        public static DeviceDescription ReadIodd(Stream stream)
        {
            XDocument document;
            try
            {
                document = XDocument.Load(stream);
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }

            var identity = document.Root?.Element(Iodd + "ProfileBody")?.Element(Iodd + "DeviceIdentity");
            var documentInfo = document.Root?.Element(Iodd + "DocumentInfo");
            if (document.Root?.Name != Iodd + "IODevice" || identity == null || documentInfo == null
                || !uint.TryParse((string)identity.Attribute("vendorId"), out var vendorId)
                || !uint.TryParse((string)identity.Attribute("deviceId"), out var deviceId))
            {
                return null;
            }

            var id = vendorId.ToString("X4", CultureInfo.InvariantCulture) + "_" + deviceId.ToString("X8", CultureInfo.InvariantCulture);
            var version = (string)documentInfo.Attribute("version");
            var vendor = (string)identity.Attribute("vendorName");
            var name = Text(document, (string)identity.Element(Iodd + "DeviceName")?.Attribute("textId")) ?? id;
            var description = Text(document, (string)identity.Element(Iodd + "DeviceFamily")?.Attribute("textId")) ?? string.Empty;
            return new DeviceDescription(new DeviceIdentification(DeviceRepository.IOLinkDeviceType, id, version),
                new DeviceInfo(name, description, vendor, id, new int[0], new string[0], string.Empty));
        }

        private static string Text(XDocument document, string textId)
        {
            var texts = document.Root.Element(Iodd + "ExternalTextCollection")?.Element(Iodd + "PrimaryLanguage");
            return (string)texts?.Elements(Iodd + "Text").FirstOrDefault(t => (string)t.Attribute("id") == textId)?.Attribute("value");
        }
    }
}
