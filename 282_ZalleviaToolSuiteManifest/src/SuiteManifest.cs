/*
 * Supplies tools with a fixed suite identity and release-notes metadata. The constructor sets a
 * hard-coded Guid and then fills Metadata through ApplyReleaseNotes. That method reads English and
 * German notes from text files next to the assembly, or from embedded resources with a warning
 * prefix if reading a file fails. Both texts are stored as one JSON string under the
 * "ReleaseNotes" key.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Manifest
{
    /// <summary>
    /// Gemeinsame Klasse zur Bereitstellung des Suite-Manifests an alle Tools
    /// </summary>
	public class SuiteManifest : ISuiteManifest
	{
        public Guid Guid { get; protected set; }
        /// <summary>
        /// Initialized inline so it already exists when the constructor calls ApplyReleaseNotes;
        /// Dictionary.Add throws if the key is already present.
        /// </summary>
        public Dictionary<string, string> Metadata { get; } = new Dictionary<string, string>();
	    
        public SuiteManifest()
        {
            Assembly assembly = typeof(SuiteManifest).GetTypeInfo().Assembly;
            this.Guid = new Guid("416377d5-0c2f-43ba-896e-8d394cc1221d");
            ApplyReleaseNotes(assembly);
        }

        private void ApplyReleaseNotes(Assembly assembly)
        {
            string releaseNotesDE;
            string releaseNotesEN;
            // Files are looked up in the directory of this assembly's location on disk.
            string assemblyPath = System.IO.Path.GetDirectoryName(assembly.Location);

            // Ueberschreibe die eingebauten Release notes, wenn die Dateien im Programmverzeichnis vorhanden sind.
            try
            {
                // Any exception while opening or reading the file sends control to the resource
                // fallback; an exception inside the fallback leaves the constructor.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(System.IO.File.OpenRead(System.IO.Path.Combine(assemblyPath, "suite_releasenotes_de.txt")), System.Text.Encoding.UTF8))
                    releaseNotesDE = reader.ReadToEnd();
            }
            catch (Exception)
            {
                // Fallback auf resourcen
                using (System.IO.StreamReader reader = new System.IO.StreamReader(assembly.GetManifestResourceStream($@"Zallevia.ToolSuite.Manifest.suite_releasenotes_de.txt"), System.Text.Encoding.UTF8))
                    releaseNotesDE = "ACHTUNG: Keine aktuellen Release Notes gefunden!\r\n\r\n" + reader.ReadToEnd();
            }
              
            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(System.IO.File.OpenRead(System.IO.Path.Combine(assemblyPath, "suite_releasenotes_en.txt")), System.Text.Encoding.UTF8))
                    releaseNotesEN = reader.ReadToEnd();
            }
            catch(Exception)
            {
                // Fallback auf resourcen
                using (System.IO.StreamReader reader = new System.IO.StreamReader(assembly.GetManifestResourceStream($@"Zallevia.ToolSuite.Manifest.suite_releasenotes_en.txt"), System.Text.Encoding.UTF8))
                    releaseNotesEN = "WARNING: latest release notes not found!\r\n\r\n" + reader.ReadToEnd();
            }


            // Produces
            // {"ReleaseNotes":[{"Culture":"","Text":English},{"Culture":"DE","Text":German}]},
            // with English listed under an empty culture.
            Metadata.Add("ReleaseNotes", Newtonsoft.Json.JsonConvert.SerializeObject(new { ReleaseNotes = new[] { new { Culture = "", Text = releaseNotesEN }, new { Culture = "DE", Text = releaseNotesDE } } }));
        }

    }
}
