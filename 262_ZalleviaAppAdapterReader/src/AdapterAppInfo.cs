using System;
using System.Text;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.App.Adapter.Reader
{
    /// <summary>
    /// Information about an app that can be used by the Workstep Creator.
    /// </summary>
    public class AdapterAppInfo : AdapterPackageInfoBase
    {
        /// <summary>
        /// Manufacturer of the app.
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Name of the actuator app.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// A unique GUID to identify the app.
        /// </summary>
        public Guid UniqueId { get; set; }

        /// <summary>
        /// Hash value of the package file.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// The minimum firmware version the app is compatible with.
        /// </summary>
        public string MinFirmwareVersion { get; set; }

        /// <summary>
        /// The GUID identifier of the App.
        /// </summary>
        public string Identifier { get; set; }

        ///<inheritdoc/>
        public override string ToString()
        {
            // A checksum of zero is treated as the package not supplying one, so it is shown as
            // "not supported" rather than 0.
            string checksum = (base.Checksum == 0) ? "not supported" : this.Checksum.ToString();

            var sb = new StringBuilder();
            sb.AppendLine("------------------------------------");
            // Null name, manufacturer or file name values concatenate as empty text, so the line
            // still prints.
            sb.AppendLine("App \"" + Name + "\" from \"" + Manufacturer + "\" for file \"" + base.FileName + "\"");
            sb.AppendLine("Version:  " + base.Version);
            sb.AppendLine("Checksum: " + checksum);
            sb.AppendLine("Compatible to:");
            sb.AppendLine("------------------------------------");
            // Each compatible product goes on its own line as type code followed by part number in
            // parentheses, e.g. "X1 (1234) ".
            foreach (var pi in ProductIdentifiers)
            {
                sb.Append(pi.TypeCode + " ");
                sb.Append("(");
                // Each product identifier holds a single part number, so the join always yields
                // just that one value inside the parentheses.
                sb.Append(string.Join(", ", new[] { pi.PartNumber }) );
                sb.AppendLine(") ");
            }
            sb.AppendLine("------------------------------------");

            return sb.ToString();
        }
    }
}
