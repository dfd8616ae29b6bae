/*
 * Builds a readable text report for a firmware package, inherited from the package base info. The
 * report shows the file name, version and checksum, then lists the compatible product identifiers
 * between dashed separator lines.
 */
using System;
using System.Text;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.Reader
{
    public class AdapterFirmwareInfo : AdapterPackageInfoBase
    {
        public override string ToString()
        {
            // A checksum of zero is reported as "not supported" instead of the number 0.
            var checksum = Checksum != 0 ? Checksum.ToString() : "not supported";

            var builderAdapterFirmwarePackage = new StringBuilder();
            builderAdapterFirmwarePackage.AppendLine("------------------------------------");
            builderAdapterFirmwarePackage.AppendLine($"FirmwareInfo for file \"{this.FileName}\"");
            builderAdapterFirmwarePackage.AppendLine($"Version:  {Version}");
            builderAdapterFirmwarePackage.AppendLine($"Checksum: {checksum}");
            builderAdapterFirmwarePackage.AppendLine("Compatible to:");
            builderAdapterFirmwarePackage.AppendLine("------------------------------------");

            // Each product identifier adds one line: its type code, then its part number joined
            // with ", " inside parentheses. An empty list leaves only the separators.
            foreach (var productIdentifier in ProductIdentifiers)
            {
                builderAdapterFirmwarePackage.Append(productIdentifier.TypeCode + " ");
                builderAdapterFirmwarePackage.Append("(");
                builderAdapterFirmwarePackage.Append(string.Join(", ", productIdentifier.PartNumber));
                builderAdapterFirmwarePackage.AppendLine(") ");
            }
            builderAdapterFirmwarePackage.AppendLine("------------------------------------");

            return builderAdapterFirmwarePackage.ToString();
        }
    }
}
