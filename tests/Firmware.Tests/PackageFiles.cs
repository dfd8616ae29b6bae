using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Zallevia.Package.Adapter.Reader;

namespace Firmware.Tests
{
    /// <summary>
    /// Writes firmware package files in the layouts the reader plug-ins parse.
    /// </summary>
    internal static class PackageFiles
    {
        public static string Folder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "fwtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Ffwu(string folder, string deviceFamily, string whitelist = "")
        {
            var path = Path.Combine(folder, "fw.ffwu");
            File.WriteAllText(path,
                "<?xml version=\"1.0\"?>\n<firmware version=\"1\"><head>" +
                "<version>2.1.0</version><device-family>" + deviceFamily + "</device-family>" +
                "<changelog lang=\"en\">Fixes</changelog><date>2024-05-01</date>" + whitelist +
                "</head><data>AAAA</data></firmware>");
            return path;
        }

        public static string Fb4x(string folder, string extension, string deviceFamily)
        {
            var path = Path.Combine(folder, "fw" + extension);
            File.WriteAllText(path,
                "<firmware version=\"1\"><head><version>1.4.2</version><device-family>" + deviceFamily +
                "</device-family><changelog lang=\"de\">Neu</changelog></head></firmware>");
            return path;
        }

        public static string Iolfw(string folder)
        {
            var path = Path.Combine(folder, "sensor.iolfw");
            const string ns = "http://www.io-link.com/iolfw/2016";
            var xml =
                "<?xml version=\"1.0\"?><IOLinkFWData xmlns=\"" + ns + "\" xmlns:f=\"" + ns + "\" f:crc=\"305419896\">" +
                "<DocumentInfo f:version=\"1.3.0\" f:releaseDate=\"2023-02-01\" />" +
                "<MetaInfo f:vendorId=\"333\" f:vendorName=\"Zallevia\" f:fwRevision=\"V1.3\" f:fwPasswordRequired=\"true\">" +
                "<FWDescriptionCollection><FWDescription f:lang=\"en\" f:description=\"New sensor firmware\" /></FWDescriptionCollection>" +
                "<HardwareIdKeyCollection><HardwareIdKey f:idPattern=\"0x0102*\" /><HardwareIdKey f:idPattern=\"0x0103*\" /></HardwareIdKeyCollection>" +
                "</MetaInfo><Blob f:fileName=\"image.bin\" /></IOLinkFWData>";
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(zip, "image.bin", new byte[] { 1, 2, 3 });
                Write(zip, "sensor-metadata.xml", Encoding.UTF8.GetBytes(xml));
            }
            return path;
        }

        public static string PlcNextZip(string folder, string formatVersion)
        {
            var path = Path.Combine(folder, "plcnext.zip");
            var json = "{\"FormatVersion\":\"" + formatVersion + "\",\"FirmwareVersion\":\"2023.0.1\",\"ReleaseDate\":\"2023-01-01\",\"Vendor\":\"Zallevia\"," +
                       "\"ReleaseNotes\":[{\"Language\":\"notes/de-DE.txt\",\"Description\":\"Neu\"}]," +
                       "\"SupportedDevices\":[{\"PartNumber\":\"1234567\",\"OrderCode\":\"AXC F 2152\",\"ProductFamily\":\"PLCnext\"}]," +
                       "\"CompatibilityList\":[{\"Compatibility\":[{\"DeviceParameter\":\"HardwareVersion\",\"Constraint\":\">=2\"}]}]}";
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(zip, "update/bundle.raucb", new byte[] { 9, 9, 9, 9 });
                Write(zip, "metadata.json", Encoding.UTF8.GetBytes(json));
            }
            return path;
        }

        /// <summary>
        /// .pck: 64-byte head (FWPCK, version, block count, crc flag, compatibility range, NOC), then
        /// one 64-byte table entry per block, then the blocks. With products a FASData block (zip)
        /// carries SupportedProducts.json and release notes.
        /// </summary>
        public static string Pck(string folder, string noc, bool withFasData, bool withApp = true)
        {
            var path = Path.Combine(folder, "drive.pck");
            var blocks = new List<(string Name, byte[] Data)>();
            if (withApp) blocks.Add(("APP", new byte[] { 0xA5, 0x5A, 0x00, 0x01 }));
            if (withFasData)
            {
                using (var memory = new MemoryStream())
                {
                    using (var zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
                    {
                        Write(zip, "SupportedProducts.json", Encoding.UTF8.GetBytes(
                            "{\"SupportedProducts\":[{\"TypeCode\":\"CMMT-AS-C2-3A-PN-S1\",\"PartNumber\":\"5340814\",\"ProductGroup\":\"CMMT-AS\"}]}"));
                        Write(zip, "ReleaseNotes/en.txt", Encoding.UTF8.GetBytes("Motor control improved"));
                    }
                    blocks.Add(("FASData", memory.ToArray()));
                }
            }

            using (var file = new BinaryWriter(File.Create(path)))
            {
                file.Write(Fixed("FWPCK", 8));
                file.Write(3u); // major
                file.Write(7u); // minor
                file.Write((uint)blocks.Count);
                file.Write(1u); // crc flag
                file.Write(2u);
                file.Write(9u);
                file.Write(Fixed(noc, 16));
                file.Write(new byte[16]);
                uint offset = (uint)(64 * (blocks.Count + 1));
                foreach (var block in blocks)
                {
                    file.Write(Fixed(block.Name, 32));
                    file.Write(offset);
                    file.Write((uint)block.Data.Length);
                    file.Write(0u);
                    file.Write(new byte[20]);
                    offset += (uint)block.Data.Length;
                }
                foreach (var block in blocks)
                    file.Write(block.Data);
            }
            return path;
        }

        /// <summary>
        /// .ffwp: container header (FFWP, crc over the rest, empty hash and signature, version,
        /// sizes, image count, release date, three sized strings) and images (header, compatibility
        /// list of module code / hardware revision entries, update procedure, blob).
        /// </summary>
        public static string Ffwp(string folder, bool corruptCrc = false, params (uint ModuleCode, ushort HwRev)[] modules)
            => Ffwp(folder, corruptCrc, true, modules);

        public static string Ffwp(string folder, bool corruptCrc, bool withImage, params (uint ModuleCode, ushort HwRev)[] modules)
        {
            var path = Path.Combine(folder, "module.ffwp");
            var image = new MemoryStream();
            var iw = new BinaryWriter(image);
            iw.Write(Encoding.ASCII.GetBytes("IMG0"));
            iw.Write((ushort)4); iw.Write((ushort)0); // signature
            var imageSizePosition = image.Position;
            iw.Write(0u); // image size, set below
            iw.Write(0u); // reserved
            var headerSizePosition = image.Position;
            iw.Write(0u); // header size, set below
            iw.Write((ushort)1); iw.Write((ushort)0); // blob count, reserved
            iw.Write(new byte[] { 0, 1, 2, 3 }); // version 1.2.3
            Sized(iw, "Module firmware");
            Sized(iw, "Better diagnosis");
            var headerSize = (uint)image.Position;
            iw.Write((ushort)1); // list format
            iw.Write((ushort)modules.Length);
            iw.Write((uint)(8 + 10 * modules.Length));
            foreach (var module in modules)
            {
                iw.Write((ushort)10);
                iw.Write(module.ModuleCode);
                iw.Write(module.HwRev);
                iw.Write((ushort)0);
            }
            // libFFWP aligns the position after the list to 4 bytes; the image starts at 76, a multiple of 4
            iw.Write(new byte[(4 - image.Position % 4) % 4]);
            iw.Write(2u); iw.Write(new byte[] { 7, 7 }); // update procedure
            iw.Write(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }); // blob
            image.Position = imageSizePosition; iw.Write((uint)image.Length);
            image.Position = headerSizePosition; iw.Write(headerSize);

            var container = new MemoryStream();
            var cw = new BinaryWriter(container);
            cw.Write(Encoding.ASCII.GetBytes("FFWP"));
            cw.Write(0u); // crc, set below
            cw.Write((ushort)4); cw.Write((ushort)0); // hash
            cw.Write((ushort)4); cw.Write((ushort)0); // signature
            var crcStart = container.Position;
            cw.Write(new byte[] { 0, 1, 0, 0 });
            var sizesPosition = container.Position;
            cw.Write(0u); cw.Write(0u); cw.Write(withImage ? 1u : 0u);
            cw.Write(1700000000L);
            Sized(cw, "Container");
            Sized(cw, "History");
            Sized(cw, "Zallevia");
            var containerHeaderSize = (uint)container.Position;
            if (withImage)
                cw.Write(image.ToArray());
            container.Position = sizesPosition; cw.Write(containerHeaderSize); cw.Write((uint)container.Length);
            var crc = Crc32.GetFromStream(container, crcStart);
            container.Position = 4; cw.Write(corruptCrc ? crc ^ 1 : crc);
            File.WriteAllBytes(path, container.ToArray());
            return path;
        }

        private static void Sized(BinaryWriter writer, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            writer.Write((uint)bytes.Length);
            writer.Write(bytes);
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            Encoding.ASCII.GetBytes(text, 0, text.Length, bytes, 0);
            return bytes;
        }

        private static void Write(ZipArchive zip, string name, byte[] data)
        {
            using (var stream = zip.CreateEntry(name).Open())
                stream.Write(data, 0, data.Length);
        }
    }
}
