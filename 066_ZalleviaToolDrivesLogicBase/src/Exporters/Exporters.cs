// The parameter file (PAR) and the package (PCK) of a drive's parameter set: LogicBase.GetParExport and GetPckExport hand
// the device's type code, part number, firmware version, active user unit and parameters to ParExporter and bundle its
// file with the internal parameters by PckExporter11. The formats are chosen because no file names them: the PAR file is
// text, a header of key=value lines followed by one "address=value" line per parameter; the PCK file is a zip archive
// with a manifest and one entry per file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Exporters
{
    /// <summary>Writes the parameter file of a drive: its identity and the value of each exportable parameter.</summary>
    public class ParExporter
    {
        public const string HeaderMarker = "[HEADER]";
        public const string ParametersMarker = "[PARAMETERS]";

        /// <summary>
        /// Builds the file. Parameters without a value or address, and values that are neither numbers, texts, booleans nor
        /// enumeration entries, are not exported and are handed back.
        /// </summary>
        public void GetExportBytes(string typeCode, string partNumber, string firmwareVersion, EnumEntry activeUserUnit,
            IEnumerable<IToolParameter> parameters, out byte[] parFileBytes, out IToolParameter[] notExportedParameters)
        {
            var notExported = new List<IToolParameter>();
            var text = new StringBuilder();
            text.AppendLine(HeaderMarker);
            text.AppendLine($"TypeCode={typeCode}");
            text.AppendLine($"PartNumber={partNumber}");
            text.AppendLine($"FirmwareVersion={firmwareVersion}");
            text.AppendLine($"UserUnit={activeUserUnit?.Index.ToString(CultureInfo.InvariantCulture)}");
            text.AppendLine(ParametersMarker);
            foreach (var parameter in parameters ?? Enumerable.Empty<IToolParameter>())
            {
                var address = parameter?.ParameterIdentifier?.ParameterAddress;
                var value = ToText(parameter?.ObjectValue);
                if (address == null || value == null)
                {
                    if (parameter != null)
                    {
                        notExported.Add(parameter);
                    }

                    continue;
                }

                text.AppendLine($"{address}={value}");
            }

            parFileBytes = Encoding.UTF8.GetBytes(text.ToString());
            notExportedParameters = notExported.ToArray();
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case EnumEntry entry:
                    return entry.Index.ToString(CultureInfo.InvariantCulture);
                case bool flag:
                    return flag ? "1" : "0";
                case string text:
                    return text.Replace("\r", string.Empty).Replace("\n", " ");
                case float single:
                    return single.ToString("R", CultureInfo.InvariantCulture);
                case double number:
                    return number.ToString("R", CultureInfo.InvariantCulture);
                case IConvertible convertible when value.GetType().IsPrimitive:
                    return convertible.ToString(CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }
    }

    /// <summary>Bundles files into a package (version 1.1): a zip archive with a manifest naming each entry.</summary>
    public class PckExporter11
    {
        public const string ManifestEntryName = "manifest.txt";

        /// <summary>The entries are (name, version, path key, bytes); each is stored under its name.</summary>
        public IEnumerable<byte> GeneratePckFileBytes(string firmwareVersion, string typeCode, IEnumerable<Tuple<string, string, string, byte[]>> entries)
        {
            var entryList = entries?.Where(e => e != null).ToList() ?? new List<Tuple<string, string, string, byte[]>>();
            using (var stream = new MemoryStream())
            {
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    var manifest = new StringBuilder();
                    manifest.AppendLine("PckVersion=1.1");
                    manifest.AppendLine($"FirmwareVersion={firmwareVersion}");
                    manifest.AppendLine($"TypeCode={typeCode}");
                    foreach (var entry in entryList)
                    {
                        manifest.AppendLine($"{entry.Item1};{entry.Item2};{entry.Item3}");
                        Write(archive, entry.Item1, entry.Item4 ?? new byte[0]);
                    }

                    Write(archive, ManifestEntryName, Encoding.UTF8.GetBytes(manifest.ToString()));
                }

                return stream.ToArray();
            }
        }

        private static void Write(ZipArchive archive, string name, byte[] bytes)
        {
            using (var entryStream = archive.CreateEntry(name).Open())
            {
                entryStream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
