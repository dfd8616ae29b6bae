/*
 * Builds the tool manifest for the CPX-AP plug-in. The constructor sets the identity fields and
 * then adds a series of string Metadata entries, several of them JSON produced with Json.NET from
 * the option and help-tile classes. Images, license text and fallback release notes are read from
 * resources embedded in this assembly. Current release notes are first looked for on disk next to
 * the assembly. Entries are added in a fixed order, and a missing icon or help-tile resource ends
 * initialization early, so every later entry is left out.
 */
using Zallevia.Plugin.CPX_AP.Manifest.Options;
using Zallevia.Tool.Contract;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.Plugin.CPX_AP.Manifest.help;

namespace Zallevia.Plugin.CPX_AP.Manifest
{
    /// <summary>
    /// Sealed manifest whose Maintains decides which typecodes this plug-in handles; all other
    /// state is set once by the constructor.
    /// </summary>
    public sealed class Manifest : DeviceToolManifest
    {
        /// <summary>
        /// JSON with one description per language: the entry with the empty lang holds the English
        /// text and DE the German one, the same shape ApplyReleaseNotes builds for the release
        /// notes.
        /// </summary>
        private const string Description = "{\"descriptions\":[\r\n            {\"lang\":\"\",\"text\":\"Plug-in for configuration, programming and controlling of CPX-AP products.\"},\r\n            {\"lang\":\"DE\",\"text\":\"Plug-in für die Konfiguration, Programmierung und Steuerung der CPX-AP Produkte.\"}\r\n        ]}";

        public Manifest()
        {
            InitManifest();
        }

        private void InitManifest()
        {
            Id = "CPX-AP Plug-in";
            ToolGuid = new Guid("9621A18D-8E1E-455D-B029-F21C0CE2FBED");
            BusinessLogicAssemblyPath = "Zallevia.Plugin.CPX_AP.Bootstrapper.dll";

            // setup metadata
            Metadata.Add("ToolDescription", Description);
            Metadata.Add("OverrideIsolationType", "Process64");

            // Without the assembly neither the version nor any embedded resource can be read, so
            // only Id, ToolGuid, the assembly path and the first two Metadata entries are set.
            Assembly assembly = typeof(Manifest).GetTypeInfo()?.Assembly;
            if (assembly == null)
                return;

            AssemblyName name = new AssemblyName(assembly.FullName);
            Version = name.Version.ToString();
            // The embedded resource names below are formed by prefixing this simple assembly name
            // to a fixed suffix.
            string assemblyName = name.Name;

            byte[] rawImage;
            using (Stream stream = assembly.GetManifestResourceStream(assemblyName + ".resources.toolicon.png"))
            {
                // A missing icon returns here, so Version is set but no image, help tile, license,
                // options, release notes or timeout entries are added.
                if (stream == null)
                    return;

                // The buffer is sized from the resource length and wrapped by a non-expandable
                // MemoryStream, so CopyTo fills it exactly.
                rawImage = new byte[stream.Length];
                using (MemoryStream memoryStream = new MemoryStream(rawImage))
                {
                    stream.CopyTo(memoryStream);
                }
            }

            string iconImage = Convert.ToBase64String(rawImage);
            
            Metadata.Add("ToolImage_V0.1", iconImage);

            string helpTileImageAsBase64;
            using (Stream stream = assembly.GetManifestResourceStream(assemblyName + ".resources.aphelptile.png"))
            {
                // A missing help tile stops here, after the first icon entry but before the help
                // tile and everything after it.
                if (stream == null)
                    return;

                rawImage = new byte[stream.Length];
                using (MemoryStream memoryStream = new MemoryStream(rawImage))
                {
                    stream.CopyTo(memoryStream);
                }
            }

            helpTileImageAsBase64 = Convert.ToBase64String(rawImage);

            // The help tile entry is JSON holding the help folder plus, per language, a title,
            // description, help file name and this Base64 image.
            Metadata.Add("HelpTile_V0.1", GetHelpTileMetadataJsonString(helpTileImageAsBase64));

            // Reads the same icon resource a second time for the ToolIcon_V0.1 entry, so its
            // Base64 text equals the ToolImage_V0.1 value.
            using (Stream stream = assembly.GetManifestResourceStream(assemblyName + ".resources.toolicon.png"))
            {
                rawImage = new byte[stream.Length];
                using (MemoryStream memoryStream = new MemoryStream(rawImage))
                {
                    stream.CopyTo(memoryStream);
                }
            }

            iconImage = Convert.ToBase64String(rawImage);
            Metadata.Add("ToolIcon_V0.1", iconImage);

            // License text is decoded as UTF-8 from an embedded resource and stored verbatim.
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(assemblyName + ".LicenceInformation.txt"), Encoding.UTF8))
            {
                Metadata.Add("LicenseInfo", reader.ReadToEnd());
            }

            Metadata.Add("MajorCompatibility_V2", "2");

            // Serialized as an object with an options list, an empty warnings array and the
            // localization tables; DefaultOptionsFormatVersion labels that layout.
            var defaultOptions = GetOptions();
            Metadata.Add("DefaultOptions", JsonConvert.SerializeObject(defaultOptions));
            Metadata.Add("DefaultOptionsFormatVersion", "1");
            Metadata.Add("IsPreRelease", "Pre-release");

            Metadata.Add("InitTimeout", "300");

            // Release notes come last, so they are added only when every earlier step has
            // succeeded.
            ApplyReleaseNotes(assembly);
        }

        /// <summary>
        /// Builds two boolean options, both off by default. Their display texts are @ placeholders
        /// that the en and de localization tables resolve per language.
        /// </summary>
        private DeviceOptions GetOptions()
        {
            
            var deviceOptions = new DeviceOptions();

            const string expertLangEn =
                "Enable Expert Diagnosis to see the CRC and Link Info Charts.";

            const string expertLangDe =
                "Aktiviert die Experten Diagnose um die CRC und Link Info Diagramme anzuzeigen.";

            deviceOptions.Options.Add(new Option
            {
                Name = "ExpertDiagnosis",
                Display = new Display
                {
                    Title = "@ExpertViewTitle",
                    Action = "@ExpertViewAction",
                    Description = "@ExpertViewDescription",
                    Order = 1
                },
                Type = "bool",
                Value = false
            });

            // Each key row is a two-element array: the placeholder first, then its text in this
            // language.
            deviceOptions.Localization.Add(new Localization()
            {
                Language="en",
                Keys = new List<string[]>(new[]
                {
                    new string[] {"@ExpertViewTitle",  "Expert Diagnosis"},
                    new string[] {"@ExpertViewAction",  "Enable Expert Diagnosis"},
                    new string[] {"@ExpertViewDescription",  expertLangEn},
                })
            });

            deviceOptions.Localization.Add(new Localization()
            {
                Language="de",
                Keys = new List<string[]>(new[]
                {
                    new string[] {"@ExpertViewTitle",  "Experten Diagnose"},
                    new string[] {"@ExpertViewAction",  "Experten Diagnose aktivieren"},
                    new string[] {"@ExpertViewDescription",  expertLangDe},
                })
            });

            const string languageEn =
              "Show the debug context.";

            const string languageDe =
              "Zeige der Debug Kontext an.";

            // Order 2 follows the Order 1 of the Expert Diagnosis option.
            deviceOptions.Options.Add(new Option
            {
                Name = "debug",
                Display = new Display
                {
                    Title = "@debugTitle",
                    Action = "@debugAction",
                    Description = "@debugDescription",
                    Order = 2
                },
                Type = "bool",
                Value = false
            });

            // First needs the en and de tables added above, and throws InvalidOperationException
            // if either is missing, so these appends must stay after those Localization.Add calls.
            deviceOptions.Localization.First(x => x.Language == "en").Keys.AddRange(new[]
            {
                new [] {"@debugTitle", "Debug"},
                new [] {"@debugAction", "Enable debug"},
                new [] {"@debugDescription", languageEn}
            });

            deviceOptions.Localization.First(x => x.Language == "de").Keys.AddRange(new[]
            {
                new [] {"@debugTitle", "Debug"},
                new [] {"@debugAction", "Debugmodus aktivieren"},
                new [] {"@debugDescription", languageDe}
            });

            return deviceOptions;
        }

        /// <summary>
        /// Case-insensitive prefix match through ToUpper: "cpx-ap-a-ep" becomes "CPX-AP-A-EP" and
        /// matches, "CPX-E" does not, and null returns false before ToUpper is reached.
        /// </summary>
        public override bool Maintains(String typecode)
        {
            return (typecode != null && typecode.ToUpper().StartsWith("CPX-AP"));
        }

        /// <summary>
        /// Prefers release notes from the assembly's directory. Any exception while opening or
        /// reading a file switches that language to its embedded copy, prefixed with a warning
        /// line. Each language falls back on its own, so one text can come from disk and the other
        /// from resources.
        /// </summary>
        private void ApplyReleaseNotes(Assembly assembly)
        {
            // Location is the on-disk path of the loaded assembly; only its directory is used to
            // find the text files.
            string path = Path.GetDirectoryName(assembly.Location);
            AssemblyName name = new AssemblyName(assembly.FullName);
            string assemblyName = name.Name;

            string releaseDe, releaseEn;

            try
            {
                // Try reading release notes in the output folder.
                using (var reader = new StreamReader(File.OpenRead(Path.Combine(path, "releasenotes_DE.txt")), Encoding.UTF8))
                {
                    releaseDe = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Use embedded release notes as fallback
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(assemblyName + ".releasenotes_DE.txt"), Encoding.UTF8))
                {
                    releaseDe = "ACHTUNG: Keine aktuellen Release Notes gefunden!\r\n\r\n" + reader.ReadToEnd();
                }
            }

            try
            {
                // Try reading release notes in the output folder.
                using (var reader = new StreamReader(File.OpenRead(Path.Combine(path, "releasenotes_EN.txt")), Encoding.UTF8))
                {
                    releaseEn = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Use embedded release notes as fallback
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(assemblyName + ".releasenotes_EN.txt"), Encoding.UTF8))
                {
                    releaseEn = "WARNING: latest release notes not found!\r\n\r\n" + reader.ReadToEnd();
                }
            }

            // Same JSON shape as Description: the entry with the empty lang holds the English
            // notes and DE the German ones.
            Metadata.Add("ReleaseNotes", JsonConvert.SerializeObject(new
            {
                releasenotes = new[]
                {
                    new { lang = "", text = releaseEn },
                    new { lang = "DE", text = releaseDe }
                }
            }));
        }

        /// <summary>
        /// Serializes the help tile with the same title, help file and image for German and
        /// English; the entries differ only in language code and description.
        /// </summary>
        private string GetHelpTileMetadataJsonString(string base64EncodedHelpTileImage)
        {
            var helpTileInformation = new HelpTileInformation
            {
                HelpRootFolder = "help"
            };

            var deInfo = new LangInfo();

            var deLang = new CultureInfo("de");
            // TwoLetterISOLanguageName of the neutral culture "de" is "de", and "en" below
            // likewise gives "en".
            deInfo.Language = deLang.TwoLetterISOLanguageName;
            deInfo.Title = "Zallevia CPX-AP Plug-in";
            deInfo.Description = "Plug-in zum Konfigurieren von CPX-AP basierten Systemen";
            deInfo.HelpFileName = "CPX_AP.chm";
            deInfo.Image = base64EncodedHelpTileImage;

            // The German entry is added first, so it comes first in the serialized LangList.
            helpTileInformation.LangList.Add(deInfo);

            var enInfo = new LangInfo();

            var enLang = new CultureInfo("en");
            enInfo.Language = enLang.TwoLetterISOLanguageName;
            enInfo.Title = "Zallevia CPX-AP Plug-in";
            enInfo.Description = "Plug-in for the configuration of CPX-AP based systems";
            enInfo.HelpFileName = "CPX_AP.chm";
            enInfo.Image = base64EncodedHelpTileImage;

            helpTileInformation.LangList.Add(enInfo);

            return JsonConvert.SerializeObject(helpTileInformation);
        }
    }
}
