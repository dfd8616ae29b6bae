/*
 * Builds the manifest that describes the IO-Link services tool to its host: its id, version, tool
 * GUID, business-logic assembly file name and a set of string metadata entries. The constructor
 * fills every value. It sets the fixed properties first, then appends the disclaimer and
 * release-note entries. The description, disclaimer and release notes are stored as JSON strings.
 * Each holds a descriptions array with one entry under an empty lang, holding the English text,
 * and one tagged DE. The release notes are read from text files beside the assembly, and a fixed
 * warning replaces any file that cannot be read.
 */
namespace Zallevia.FunctionTool.IOLinkServices.Manifest
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;

    using Zallevia.IOLink.Shared;
    using Zallevia.Tool.Contract;

    using Newtonsoft.Json;

    /// <summary>
    /// Instances add no state of their own; they only populate the base class properties and its
    /// Metadata collection during construction.
    /// </summary>
    public class IOLinkFunctionToolManifest : FunctionToolManifest
    {
        /// <summary>
        /// Pre-serialized JSON in the same shape that ApplyDisclaimer and ApplyReleaseNotes build
        /// with JsonConvert. The embedded \r\n and spaces are only whitespace between JSON tokens,
        /// while the escaped \\n inside a text value becomes a newline once the JSON is parsed.
        /// </summary>
        private const string ToolDescription = "{\"descriptions\":[\r\n            {\"lang\":\"\",\"text\":\"Support for using IO-Link devices in Zallevia Automation Suite - IODDs can be downloaded, imported and installed in a repository. The IO-Link devices then show up in the device catalog of topology editor and can be added to the project and connected to IO-Link master devices. IO-Link devices are further more detected in the device scan section.\\nFor setting up IO-Link device parameters, the IO-Link plug-in is required which is automatically installed and uninstalled along with the extension.\"},\r\n            {\"lang\":\"DE\",\"text\":\"Unterstützung für IO-Link Geräte in der Zallevia Automation Suite - IODDs können heruntergeladen, importiert und in ein Repository installiert werden. Die entsprechenden IO-Link Geräte erscheinen dann im Gerätekatalog des Topologieeditors und können zum Projekt hinzugefügt und mit einem IO-Link Master verbunden werden. IO-Link Geräte werden darüber hinaus im Gerätescan angezeigt.\\nUm die Parameter eines IO-Link Geräts einstellen zu können, wird das IO-Link Plug-in benötigt, das automatisch mit der Erweiterung installiert und deinstalliert wird.\"}\r\n        ]}";

        public IOLinkFunctionToolManifest()
        {
            this.Id = "IO-Link";

            var assembly = typeof(IOLinkFunctionToolManifest).GetTypeInfo().Assembly;
            // Parsing the full display name through AssemblyName recovers its Version component.
            var assemblyName = new AssemblyName(assembly.FullName);
            this.Version = assemblyName.Version.ToString();
            this.ToolGuid = ToolInformation.ServicesToolGuid;
            // Stored as a bare file name with no directory part.
            this.BusinessLogicAssemblyPath = "Zallevia.FunctionTool.IOLinkServices.dll";
            this.Metadata.Add("IsPreRelease", string.Empty);
            this.Metadata.Add("MajorCompatibility_V2", "2");
            this.Metadata.Add("ToolDescription", ToolDescription);

            // Each call appends its own key to Metadata; ApplyReleaseNotes receives the assembly
            // found above so it can locate the release-note files next to it.
            this.ApplyDisclaimer();
            this.ApplyReleaseNotes(assembly);
        }

        /// <summary>
        /// Adds the Disclaimer metadata entry from two inline texts, one English and one German.
        /// </summary>
        private void ApplyDisclaimer()
        {
            string disclaimerEn = "IO-Link device descriptions (IODDs) are provided by the IODDfinder portal (ioddfinder.io-link.com/disclaimer).\r\n\r\nDisclaimer for Use of IODDfinder Portal\r\n\r\nPROFIBUS Nutzerorganisation e.V. (PNO) operates the IODDfinder portal for the IO-Link Community, on which manufacturers of component parts, components and various kinds of digital device data for applications in various branches of industrial automation may make available the digital product data they have compiled in the form of IO Device Description (IODD) (hereinafter referred to as the “Data”) for use in accordance with the applicable Terms of Use.\r\n\r\nThe Data on the IODDfinder portal was compiled using great care. However, PNO is unable to verify the completeness, accuracy and up-to-dateness of the Data. In case of questions concerning the completeness, accuracy, up-to-dateness and fitness for use of the Data as well as questions relating to use of the Data, the User may direct such questions directly to the manufacturer.\r\n\r\nPNO assumes no liability for defects as to quality or title of the Data, including the accuracy, correctness, topicality and/or fitness for use of the Data available on the IODDfinder portal, except for cases involving willful misconduct or fraud. In the absence of mandatory statutory liability, PNO assumes no liability for impairments, especially caused by breakdowns, restrictions or errors of the IODDfinder portal. PNO is liable for damage caused by injury to life, limb or health in accordance with the statutory provisions. PNO is only liable for other damage if it was caused intentionally or through gross negligence by PNO or one of its vicarious agents.\r\n\r\nPNO endeavours to operate and keep the IODDfinder portal continuously available within the boundaries of the existing possibilities. Specific availability of the IODDfinder portal is not deemed to have been agreed. PNO is entitled to switch off or restrict the IODDfinder portal temporarily, especially in order to perform maintenance work on the IODDfinder portal or servers, or for safety reasons.\r\n\r\nThe IODDfinder portal may contain hyperlinks to third-party websites. PNO does not assume responsibility for the contents of such websites, nor shall it appropriate such websites or their contents since PNO does not control the linked information, nor is it responsible for the contents and information made available on such websites. The use of such websites takes place at the User’s own risk.";
            string disclaimerDe = "IO-Link Gerätebeschreibungsdateien (IODDs) werden vom IODDfinder Portal bereitgestellt (ioddfinder.io-link.com/disclaimer).\r\n\r\nDisclaimer für das IODDfinder Portal\r\n\r\nPROFIBUS Nutzerorganisation e.V. (PNO) betreibt für die IO-Link Community das IODDfinder Portal, auf dem Hersteller von Bauteilen, Komponenten und digitalen Gerätedaten verschiedenster Art für Anwendungen in unterschiedlichen Branchen der industriellen Automatisierung die von ihnen erstellten digitalen Produktdaten in Form von IO Device Description (IODD) (nachfolgend die “Daten“ genannt) zur Nutzung gemäß den Regelungen der jeweils anwendbaren Nutzungsbedingungen zur Verfügung stellen.\r\n\r\nDie Zusammenstellung der Daten im IODDfinder Portal wurde mit großer Sorgfalt durchgeführt. Eine Überprüfung der Vollständigkeit, Richtigkeit und Aktualität der Daten ist PNO jedoch nicht möglich. Der Nutzer kann sich bei Fragen zu Vollständigkeit, Richtigkeit, Aktualität und Brauchbarkeit der Daten sowie etwaige Fragen im Zusammenhang mit der Nutzung der Daten direkt an den jeweiligen Hersteller wenden.\r\n\r\nPNO übernimmt keine Haftung für Sach- und Rechtsmängel und insbesondere für die Richtigkeit, Vollständigkeit, Aktualität und/oder Brauchbarkeit der verfügbaren Daten im Bereich des IODDfinder-Portals, außer bei Vorsatz oder Arglist. Für Beeinträchtigungen, insbesondere durch Ausfälle, Einschränkungen oder Fehler des IODDfinder Portals übernimmt PNO, soweit nicht zwingend gesetzlich zu haften ist, keine Haftung. Für Schäden aus der Verletzung von Leben, Körper oder der Gesundheit haftet PNO nach den gesetzlichen Bestimmungen. Für sonstige Schäden haftet PNO nur, wenn diese vorsätzlich oder grob fahrlässig durch PNO oder einem Erfüllungsgehilfen von PNO verursacht wurden.\r\n\r\nPNO ist bemüht, das IODDfinder Portal im Rahmen der bestehenden Möglichkeiten kontinuierlich zu betreiben und erreichbar zu halten. Eine bestimmte Verfügbarkeit des IODDfinder Portals gilt nicht als vereinbart. PNO ist berechtigt, das IODDfinder Portal insbesondere für die Durchführung von Wartungsarbeiten am IODDfinder Portal oder Servern oder aus Sicherheitsgründen vorübergehend abzuschalten oder einzuschränken.\r\n\r\nDas IODDfinder Portal kann Hyperlinks auf Webseiten Dritter enthalten. PNO übernimmt für die Inhalte dieser Webseiten weder eine Verantwortung noch macht PNO sich diese Webseiten und ihre Inhalte zu eigen, da PNO die verlinkten Informationen nicht kontrolliert und für die dort bereit gehaltenen Inhalte und Informationen auch nicht verantwortlich ist. Deren Nutzung erfolgt auf eigenes Risiko des Nutzers.";

            // The anonymous types serialize to
            // {"descriptions":[{"lang":"","text":...},{"lang":"DE","text":...}]}, matching the
            // layout of ToolDescription. JsonConvert escapes the quotes and line breaks in the
            // texts, so the stored value stays valid JSON.
            this.Metadata.Add("Disclaimer", JsonConvert.SerializeObject(new { descriptions = new[] { new { lang = string.Empty, text = disclaimerEn }, new { lang = "DE", text = disclaimerDe } } }));
        }

        /// <summary>
        /// Reads releasenotes_de.txt and releasenotes_en.txt from the directory of the given
        /// assembly and stores both texts as one ReleaseNotes JSON entry.
        /// </summary>
        private void ApplyReleaseNotes(Assembly assembly)
        {
            string releaseNotesDe, releaseNotesEn;

            // Assembly.Location is the file path the assembly was loaded from, so the notes are
            // expected in the same folder.
            string directory = Path.GetDirectoryName(assembly.Location);

            // Each file gets its own try block, so a failure on the German file does not keep the
            // English one from being read, and the reverse.
            try
            {
                // Read as UTF-8 so umlauts in the German notes decode correctly; the using block
                // closes the file even if reading throws.
                using (var reader =
                    new StreamReader(File.OpenRead(Path.Combine(directory, "releasenotes_de.txt")),
                        Encoding.UTF8))
                {
                    releaseNotesDe = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing file, denied access or a bad path, leaves this
                // fixed warning in place, so unreadable notes do not make the manifest constructor
                // fail.
                releaseNotesDe = "ACHTUNG: Keine aktuellen Release Notes gefunden!";
            }

            try
            {
                using (var reader = new StreamReader(File.OpenRead(Path.Combine(directory, "releasenotes_en.txt")),
                    Encoding.UTF8))
                {
                    releaseNotesEn = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Same fallback for the English file, so the entry is still written with both
                // languages.
                releaseNotesEn = "WARNING: latest release notes not found!";
            }

            // Same descriptions layout as the disclaimer: English under the empty lang and German
            // under DE.
            this.Metadata.Add("ReleaseNotes",
                JsonConvert.SerializeObject(new
                {
                    descriptions = new[]
                    {
                        new { lang = string.Empty, text = releaseNotesEn }, new { lang = "DE", text = releaseNotesDe }
                    }
                }));
        }
    }
}
