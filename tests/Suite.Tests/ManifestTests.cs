using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;
using Zallevia.ToolSuite.Manifest;

namespace Suite.Tests
{
    public class ManifestTests
    {
        private static string ReleaseNotes(SuiteManifest manifest, string culture)
        {
            var notes = (JArray)JObject.Parse(manifest.Metadata["ReleaseNotes"])["ReleaseNotes"];
            foreach (var note in notes)
            {
                if ((string)note["Culture"] == culture)
                    return (string)note["Text"];
            }

            throw new InvalidOperationException("no release notes for culture " + culture);
        }

        [Fact]
        public void GivesTheSuiteIdAndTheReleaseNotesBesideTheAssemblyElseTheEmbeddedOnes()
        {
            var folder = Path.GetDirectoryName(typeof(SuiteManifest).Assembly.Location);
            var english = Path.Combine(folder, "suite_releasenotes_en.txt");
            File.Delete(english);
            File.Delete(Path.Combine(folder, "suite_releasenotes_de.txt"));

            var embedded = new SuiteManifest();
            Assert.Equal(new Guid("416377d5-0c2f-43ba-896e-8d394cc1221d"), embedded.Guid);
            Assert.StartsWith("WARNING: latest release notes not found!", ReleaseNotes(embedded, ""));
            Assert.StartsWith("ACHTUNG", ReleaseNotes(embedded, "DE"));

            File.WriteAllText(english, "Version 9: the notes beside the program");
            try
            {
                var fromDisk = new SuiteManifest();
                Assert.Equal("Version 9: the notes beside the program", ReleaseNotes(fromDisk, ""));
                Assert.StartsWith("ACHTUNG", ReleaseNotes(fromDisk, "DE"));
            }
            finally
            {
                File.Delete(english);
            }
        }
    }
}
