/*
 * Builds the registration data for a device scan function tool: a fixed id, a tool GUID, the
 * business-logic assembly file name and a set of metadata strings. The constructor fills these in,
 * taking the version from this assembly and adding the description, the default options and the
 * compatibility marker as metadata. It then calls ApplyReleaseNotes, which reads English and
 * German release notes, from files beside the assembly or from embedded resources, and adds them
 * as one more metadata entry. The default options text is assembled once, when the type is
 * initialized, from localized resource strings.
 */
using Zallevia.Tool.Contract;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Zallevia.FunctionTool.DeviceServices.Manifest
{
    public sealed class DeviceServicesManifest : FunctionToolManifest
    {
        /// <summary>
        /// Same descriptions shape (an array of lang/text pairs) that ApplyReleaseNotes later
        /// produces with JsonConvert, so readers of both entries can treat them alike.
        /// </summary>
        private const string Description = "{\"descriptions\":[\r\n            {\"lang\":\"\",\"text\":\"This is the scan functionality - use this to scan for Zallevia devices.\"},\r\n            {\"lang\":\"DE\",\"text\":\"Dies ist die Scan-Funktion, die zur Suche nach lokal verfügbaren Zallevia Geräten verwendet werden kann.\"}\r\n        ]}";

        /// <summary>
        /// This is static readonly rather than const because it is concatenated at type
        /// initialization from ResourceManager lookups for the fixed "en" and "de" cultures, not
        /// the current UI culture. The '@' tokens in display and type are keys that the
        /// localization tables map to text per language. The first option offers values 0, 1 and 2
        /// with default 0, and the second is a string defaulting to '60'. Keys are unquoted and
        /// strings use single quotes. The resource text is inserted as it stands, and a lookup that
        /// returns null adds nothing, because C# concatenation treats null as empty.
        /// </summary>
        private static readonly string DefaultOptions = @"{
options: [{
		name: 'enableDisableCyclicDiagnose',
		display: {
			title: '@cyclicDiagnoseTitle',
			action: '@cyclicDiagnoseAction',
			description: '@cyclicDiagnoseDescription',
			order: 1
		},
		type: [[0, '@cyclicDiagnoseAlways'], [1, '@cyclicDiagnoseLimited'], [2, '@cyclicDiagnoseNever']],
                    value: 0
	}, {
		name: 'cyclicDiagnosisPeriod',
		display: {
			title: '@cyclicDiagnosisPeriodTitle',
			action: '@cyclicDiagnosisPeriodAction',
			description: '@cyclicDiagnosisPeriodDescription',
			order: 2
		},
		type: 'string',
		value: '60'
}],
warnings: [],
localization: [{
		language: 'en',
		keys: [
			['@cyclicDiagnoseTitle', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisTitle",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnoseAction', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisAction",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnoseDescription', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisDescription",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnoseAlways', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisAlways",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnoseLimited', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisLimited",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnoseNever', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisNever",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnosisPeriodTitle', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisPeriodTitle",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnosisPeriodAction', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisPeriodAction",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"'],
			['@cyclicDiagnosisPeriodDescription', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisPeriodDescription",
                                                                              culture: CultureInfo.GetCultureInfo("en")) + @"']
		]
	}, {
		language: 'de',
		keys: [
			['@cyclicDiagnoseTitle', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisTitle",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnoseAction', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisAction",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnoseDescription', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisDescription",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnoseAlways', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisAlways",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnoseLimited', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisLimited",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnoseNever', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisNever",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnosisPeriodTitle', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisPeriodTitle",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnosisPeriodAction', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisPeriodAction",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"'],
			['@cyclicDiagnosisPeriodDescription', '" +
                              Properties.Resources.ResourceManager.GetString(name: "DeviceServicesManifest_CyclicDiagnosisPeriodDescription",
                                                                              culture: CultureInfo.GetCultureInfo("de")) + @"']
		]
	}
]
}
";

        /// <summary>
        /// Stored as the "DefaultOptionsFormatVersion" metadata entry next to DefaultOptions.
        /// </summary>
        private const int DefaultOptionsFormatVersion = 1;

        /// <summary>
        /// Used as a metadata key whose value is set to "2" in the constructor.
        /// </summary>
        private const String MajorCompatibility_V2 = "MajorCompatibility_V2";

        /// <summary>
        /// Each instance sets the identity properties first, then the fixed metadata, and adds the
        /// release notes last, so a failure there surfaces from this constructor.
        /// </summary>
        public DeviceServicesManifest()
        {
            Id = "Scan";

            // The version is read from the assembly that contains this class, so it follows the
            // build version of that assembly rather than a hard-coded value.
            Assembly assem = typeof(DeviceServicesManifest).GetTypeInfo().Assembly;
            var assemName = new AssemblyName(assem.FullName);
            Version = assemName.Version.ToString();

            // A fixed GUID, so every instance reports the same tool identity.
            ToolGuid = new Guid("BB65B1EA-A5B7-470B-97C2-97C614D315AC");

            // Only a file name with no directory, so the consumer must resolve it against its own
            // location.
            BusinessLogicAssemblyPath = "Zallevia.FunctionTool.DeviceServices.dll";

            Metadata.Add("ToolDescription", Description);
            Metadata.Add("DefaultOptions", DefaultOptions);
            // Formatting with the invariant culture gives "1" whatever the thread culture is.
            Metadata.Add("DefaultOptionsFormatVersion", DefaultOptionsFormatVersion.ToString(CultureInfo.InvariantCulture));

            Metadata.Add(MajorCompatibility_V2, "2");

            ApplyReleaseNotes(assem);
        }

        /// <summary>
        /// Handles each language the same way: first the text file beside the assembly, then the
        /// embedded resource with a warning line prepended. The result is serialized into the
        /// "ReleaseNotes" metadata entry.
        /// </summary>
        private void ApplyReleaseNotes(Assembly assembly)
        {
            string releaseNotesDE;
            string releaseNotesEN;

            // The notes files are looked up in the directory of the loaded assembly, not in the
            // process working directory.
            var assemblyPath = Path.GetDirectoryName(assembly.Location);

            // Any exception falls through to the embedded copy, whether the file is missing,
            // access is denied or the path is invalid.
            try
            {
                using (var sreRelGerman = new StreamReader(File.OpenRead(Path.Combine(assemblyPath, "releasenotes_de.txt")), Encoding.UTF8))
                {
                    releaseNotesDE = sreRelGerman.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // If the resource name does not match, GetManifestResourceStream returns null.
                // StreamReader then throws ArgumentNullException, and nothing here catches it.
                using (var sreRelGerman = new StreamReader(assembly.GetManifestResourceStream($"Zallevia.FunctionTool.DeviceServices.Manifest.releasenotes_de.txt"), Encoding.UTF8))
                {
                    // The German warning prefix marks text that came from the copy built into the
                    // assembly instead of the file on disk.
                    releaseNotesDE = "ACHTUNG: Keine aktuellen Release Notes gefunden!\r\n\r\n" + sreRelGerman.ReadToEnd();
                }
            }

            try
            {
                using (var sreRelEnglish = new StreamReader(File.OpenRead(Path.Combine(assemblyPath, "releasenotes_en.txt")), Encoding.UTF8))
                {
                    releaseNotesEN = sreRelEnglish.ReadToEnd();
                }
            }
            catch (Exception)
            {
                using (var sreRelEnglish = new StreamReader(assembly.GetManifestResourceStream($"Zallevia.FunctionTool.DeviceServices.Manifest.releasenotes_en.txt"), Encoding.UTF8))
                {
                    // The English warning prefix plays the same role as the German one, followed
                    // by a blank line before the embedded text.
                    releaseNotesEN = "WARNING: latest release notes not found!\r\n\r\n" + sreRelEnglish.ReadToEnd();
                }
            }

            // Serialization escapes the release-note text, unlike the concatenation in
            // DefaultOptions. The English entry comes first with the empty lang, matching the
            // order in Description.
            Metadata.Add("ReleaseNotes", JsonConvert.SerializeObject(new
            {
                descriptions = new[]
                {
                    new { lang="", text=releaseNotesEN },
                    new { lang="DE", text=releaseNotesDE }
                }
            }));
        }
    }
}
