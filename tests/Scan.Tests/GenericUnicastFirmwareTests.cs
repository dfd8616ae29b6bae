using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericUnicast.Devices;
using Zallevia.Scan.GenericUnicast.Firmware;
using Zallevia.Scan.GenericUnicast.Firmware.Data;
using FirmwareV1Proxy = Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.FirmwareV1Proxy;
using FirmwaresProxy = Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.FirmwaresProxy;
using FirmwareNextGenProxy = Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.FirmwareNextGenProxy;
using HeadProxy = Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.HeadProxy;

namespace Scan.Tests
{
    /// <summary>
    /// FFWU packages of the generic unicast devices (XML: a head with version, device family and an optional whitelist,
    /// then gzip+base64 application images with their ids): loading, unpacking and the next-generation download
    /// sequence; and the parent device types of variant families.
    /// </summary>
    public sealed class GenericUnicastFirmwareTests : IDisposable
    {
        private const string Head = "<head><version>1.2.0</version><device-family>18</device-family><date>2024-05-01</date></head>";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ffwu-" + Guid.NewGuid().ToString("N"));

        public GenericUnicastFirmwareTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private static string Application(string ids)
        {
            using (var packed = new MemoryStream())
            {
                using (var zip = new GZipStream(packed, CompressionMode.Compress))
                    zip.Write(new byte[] { 1, 2, 3, 4, 5 }, 0, 5);
                return "<application compressed=\"gzip\" ids=\"" + ids + "\">" + Convert.ToBase64String(packed.ToArray()) + "</application>";
            }
        }

        private string Package(string xml)
        {
            var file = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".ffwu");
            File.WriteAllText(file, xml);
            return file;
        }

        private static IFirmwareRoot Load(string file)
        {
            using (var data = new FileDataReader(file))
            {
                var loader = FFWUFirmwareParser.GetFirmwareLoader(data, out _, out var state);
                Assert.Equal(FFWUFirmwareParser.ParserStates.OK, state);
                Assert.Equal(LoadStates.FileLoaded, loader.Parse(data, "18", out var firmware));
                return firmware;
            }
        }

        [Fact]
        public void PackagesWhoseHeadHasNoWhitelistLoad()
        {
            // a head without a whitelist element, as the package serializer leaves it: no environment list
            var v1 = new FirmwareV1(new FirmwareV1Proxy { Head = new HeadProxy { HardwareTypeId = 18 } });
            Assert.Empty(v1.GetGlobalWhitelistEnvironment());

            var nextGen = new FirmwaresNextGen(new FirmwaresProxy
            {
                Head = new HeadProxy { HardwareTypeId = 18 },
                Firmwares = new List<FirmwareNextGenProxy> { new FirmwareNextGenProxy { Name = "app", Index = "1", Mandatory = "true" } }
            });
            Assert.Single(nextGen.GetFirmwares());
            Assert.Empty(nextGen.GetGlobalWhitelistEnvironment());
        }

        [Fact]
        public void CorruptApplicationDataFailsEachTimeItIsUnpacked()
        {
            var application = new Zallevia.Scan.GenericUnicast.Firmware.Data.Application(new Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.ApplicationProxy
            {
                Compressed = "gzip",
                SupportedIdentifiers = "7",
                Data = Convert.ToBase64String(Encoding.ASCII.GetBytes("this is no gzip stream"))
            });
            using (application)
            {
                Assert.ThrowsAny<Exception>(() => application.GetApplicationDataAsFile(2));
                // the half-written file of the first try is no image to write to the device
                Assert.ThrowsAny<Exception>(() => application.GetApplicationDataAsFile(2));
            }
        }

        [Fact]
        public void AnApplicationForTheDeviceAfterOneForOtherIdsIsLoaded()
        {
            var file = Package("<firmware version=\"1\">" + Head + "<applications>" + Application("9") + Application("7") + "</applications></firmware>");
            var idToIndex = new Dictionary<int, int> { { 7, 2 } };

            var applications = new List<Zallevia.Scan.GenericUnicast.Firmware.Application>();
            Assert.Equal(FirmwareLoadState.FirmwareFileLoaded, new FirmwareLoader().Parse("18", file, new Dictionary<string, string>(), new Dictionary<string, string>(),
                new Dictionary<string, string>(), idToIndex, applications, false, false, new Dictionary<string, string>(), out _, out _, out _));
            Assert.Equal(2, Assert.Single(applications).Index);

            // the serial (FESF) download reads the same format
            var serial = new List<Zallevia.Scan.FESF.Firmware.Application>();
            using (var data = new FileDataReader(file))
                Assert.Equal(FirmwareLoadState.FirmwareFileLoaded, new Zallevia.Scan.FESF.Firmware.FirmwareLoader().Parse(null, data, new Dictionary<string, string>(),
                    new Dictionary<string, string>(), idToIndex, serial, true, false, out _, out _, out _, out _));
            Assert.Equal(2, Assert.Single(serial).Index);
        }

        [Fact]
        public void NextGenDownloadThatFailsEndsAfterOneError()
        {
            var package = Load(Package("<firmwares version=\"1\">" + Head.Replace("</head>", "<whitelist><env key=\"k\" match=\".*\"/></whitelist></head>") + "</firmwares>"));
            var downloader = new FFWUFirmwareDownloaderNextGen();
            var errors = 0;
            var failed = new ManualResetEventSlim();
            downloader.FirmwareDownloadProgressEventHandler += (_, e) =>
            {
                if (e.ItemType != ItemTypes.ErrorOccured) return;
                Interlocked.Increment(ref errors);
                failed.Set();
            };
            try
            {
                downloader.SetFirmware(package);
                Assert.True(downloader.DownloadFirmware());
                var worker = (Thread)typeof(FFWUFirmwareDownloaderNextGen).GetProperty("FirmwareDownloadThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(downloader);
                Assert.True(failed.Wait(10000));
                Assert.True(worker == null || worker.Join(10000), "the download worker repeats the failed step");
                Assert.Equal(1, errors);
            }
            finally
            {
                downloader.Dispose();
            }
        }

        [Fact]
        public void ParentDeviceTypeDescribesADeviceNoVariantKnows()
        {
            var cteu = new DeviceCTEU_EP_Base(null, null);
            var type = cteu.GetDeviceTypeVariant(null);
            Assert.Same(cteu, type);
            Assert.Equal("CTEU-EP", type.GetDescription(null));
            Assert.Equal(DeviceType.UnknownProductKey, type.GetPartNumber(null));

            var vtem = new DeviceVTEMBase(null, null);
            Assert.Equal("VTEM", vtem.GetDeviceTypeVariant(null).GetDescription(null));
        }
    }
}
