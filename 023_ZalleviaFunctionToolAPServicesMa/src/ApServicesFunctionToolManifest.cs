/*
 * Builds the manifest for a function tool. The constructor sets the identity fields (id, assembly
 * version, fixed GUID, business-logic assembly path). It then fills Metadata with a bilingual
 * description, default options, the options format version and a compatibility marker. Finally
 * ApplyReleaseNotes reads English and German release notes, preferring text files beside the
 * assembly and falling back to embedded resources with a warning prefix, and stores both as one
 * JSON string under "ReleaseNotes".
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Zallevia.Tool.Contract;
using Newtonsoft.Json;

namespace Zallevia.FunctionTool.APServices.Manifest
{
    public sealed class ApServicesFunctionToolManifest : FunctionToolManifest
    {
        private static readonly string DefaultOptions = "Default description for AP Extension";
        private const int DefaultOptionsFormatVersion = 1;
        private const string MajorCompatibility_V2 = "MajorCompatibility_V2";

        /// <summary>
        /// JSON text in which an empty lang marks the default (English) entry and "DE" the German
        /// one; ApplyReleaseNotes builds the same layout.
        /// </summary>
        private const string Description =
            "{\"descriptions\":[\r\n" +
            "            {\"lang\":\"\",\"text\":\"This is an AP device repository for storing AP device descriptions. It enables easy parameterization and configuration of installed devices through the corresponding CPX-AP Plug-in and ensures efficient management of the device list for AP devices.\"},\r\n" +
            "            {\"lang\":\"DE\",\"text\":\"Dies ist ein AP-Geräte-Repository zur Verwaltung der AP-Gerätebeschreibungen. Es ermöglicht eine einfache Parametrierung und Konfiguration der installierten Geräte über das entsprechende CPX-AP Plug-in und gewährleistet eine effiziente Verwaltung der Geräteliste der AP-Geräte.\"}\r\n" +
            "        ]}";

        public ApServicesFunctionToolManifest()
        {
            Id   = "AP Services";
            var assembly = typeof(ApServicesFunctionToolManifest).GetTypeInfo().Assembly;
            var asmName  = new AssemblyName(assembly.FullName);
            // The version is read from the assembly's own name, so it follows the assembly version
            // rather than a separate constant.
            Version = asmName.Version.ToString();

            ToolGuid = new Guid("3d87e7ba-62c4-4cac-8a5b-2574bc3469f9");

            BusinessLogicAssemblyPath = "Zallevia.FunctionTool.APServices.dll";

            Metadata.Add("ToolDescription",                Description);
            Metadata.Add("DefaultOptions",                 DefaultOptions);
            // Invariant culture keeps the stored value "1" independent of the current thread
            // culture.
            Metadata.Add("DefaultOptionsFormatVersion",    DefaultOptionsFormatVersion.ToString(CultureInfo.InvariantCulture));
            Metadata.Add(MajorCompatibility_V2,            "2");

            ApplyReleaseNotes(assembly);
        }

        private void ApplyReleaseNotes(Assembly assembly)
        {
            string releaseNotesDe, releaseNotesEn;

            // Release-note files are looked up in the folder the assembly was loaded from.
            string assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            // Any exception while opening or reading the file, such as a missing file or denied
            // access, switches to the embedded copy.
            try
            {
                using (var sr = new StreamReader(File.OpenRead(Path.Combine(assemblyDirectory, "releasenotes_de.txt")), Encoding.UTF8))
                {
                    releaseNotesDe = sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // If the resource is absent, GetManifestResourceStream returns null and the
                // StreamReader constructor throws; that exception is not caught, so the manifest
                // constructor fails.
                using (var sr = new StreamReader(assembly.GetManifestResourceStream("Zallevia.FunctionTool.APServices.Manifest.releasenotes_de.txt"), Encoding.UTF8))
                {
                    releaseNotesDe = "ACHTUNG: Keine aktuellen Release Notes gefunden!\r\n\r\n" + sr.ReadToEnd();
                }
            }

            try
            {
                using (var sr = new StreamReader(File.OpenRead(Path.Combine(assemblyDirectory, "releasenotes_en.txt")), Encoding.UTF8))
                {
                    releaseNotesEn = sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                using (var sr = new StreamReader(assembly.GetManifestResourceStream("Zallevia.FunctionTool.APServices.Manifest.releasenotes_en.txt"), Encoding.UTF8))
                {
                    releaseNotesEn = "WARNING: latest release notes not found!\r\n\r\n" + sr.ReadToEnd();
                }
            }

            // Serialization produces
            // {"descriptions":[{"lang":"","text":…},{"lang":"DE","text":…}]}, with line breaks in
            // the notes escaped.
            Metadata.Add("ReleaseNotes", JsonConvert.SerializeObject( new
            {
                descriptions = new []
                {
                    new { lang = "", text = releaseNotesEn },
                    new { lang = "DE", text = releaseNotesDe }
                }
            }));
        }
    }
}
