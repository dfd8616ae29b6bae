using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// The zipped FASData block of a package: "SupportedProducts.json" (a SupportedProductsList)
    /// and release notes "ReleaseNotes/&lt;language&gt;.txt".
    /// </summary>
    internal class FASFileArchive : ZipArchive
    {
        public static readonly string ProductListEntryName;

        public static readonly string ReleaseNotesFolder;

        static FASFileArchive()
        {
            ProductListEntryName = "SupportedProducts.json";
            ReleaseNotesFolder = "ReleaseNotes/";
        }

        public FASFileArchive(Stream stream, ZipArchiveMode mode, bool leaveOpen)
            : base(stream, mode, leaveOpen)
        {
        }

        public IEnumerable<Localization> GetReleaseNotes()
        {
            foreach (var entry in Entries.Where(e => e.FullName.Replace('\\', '/').StartsWith(ReleaseNotesFolder, StringComparison.OrdinalIgnoreCase) && e.Name.Length > 0))
            {
                string text;
                using (var reader = new StreamReader(entry.Open()))
                    text = reader.ReadToEnd();
                var localization = new Localization { Language = CultureInfo.GetCultureInfo(Path.GetFileNameWithoutExtension(entry.Name)) };
                localization.LocalizationEntry.Add("releasenotes", text);
                yield return localization;
            }
        }

        public IEnumerable<ProductIdentifier> GetProducts()
        {
            var entry = Entries.FirstOrDefault(e => e.Name.Equals(ProductListEntryName, StringComparison.OrdinalIgnoreCase));
            if (entry == null)
                return Enumerable.Empty<ProductIdentifier>();
            using (var reader = new StreamReader(entry.Open()))
            {
                var list = JsonConvert.DeserializeObject<SupportedProductsList>(reader.ReadToEnd(), ProductListJsonSettings.Default);
                return list?.SupportedProducts ?? new List<ProductIdentifier>();
            }
        }
    }
}
