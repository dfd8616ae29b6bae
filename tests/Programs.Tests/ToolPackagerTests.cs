using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Xunit;
using static Programs.Tests.ProgramRunner;

namespace Programs.Tests
{
    /// <summary>
    /// Part 196 (tool packager): packing, adding to and installing a tool container, signing and verifying it, recipes
    /// and batches, and the results it reports.
    /// </summary>
    public class ToolPackagerTests
    {
        private const string Exe = "ToolPackager.exe";

        private static string Tool(string work, string name, params string[] files)
        {
            var folder = Path.Combine(work, name);
            foreach (var file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
                File.WriteAllText(Path.Combine(folder, file), name + ":" + file);
            }

            return folder;
        }

        [Fact]
        public void PacksAddsToAndInstallsAToolContainer()
        {
            var work = TempFolder("packager");
            Tool(work, "Editor", "Editor.exe.config", Path.Combine("Help", "index.html"));
            Tool(work, "Drives", "drives.xml");
            Directory.CreateDirectory(Path.Combine(work, "Tools", "Drives"));
            File.WriteAllText(Path.Combine(work, "Tools", "Drives", "old.xml"), "left over");

            Assert.Equal(0, Run(Exe, work, out _, "-d Editor -f tool.container -n Editor -S XCopy"));
            Assert.Equal(0, Run(Exe, work, out _, "-d Drives -m Add -f tool.container -n Drives -S CleanXCopy"));
            using (var zip = ZipFile.OpenRead(Path.Combine(work, "tool.container")))
            {
                Assert.Contains(zip.Entries, e => e.FullName == "metadata.container.xml");
                Assert.Contains(zip.Entries, e => e.FullName == "Drives/drives.xml");
            }

            // Installed like the suite does it (unsigned containers only with --insecure), the container then removed.
            Assert.Equal(0, Run(Exe, work, out _, "-d Tools -m unpack -f tool.container --insecure -c"));
            Assert.Equal("Editor:" + Path.Combine("Help", "index.html"), File.ReadAllText(Path.Combine(work, "Tools", "Editor", "Help", "index.html")));
            Assert.Equal("Drives:drives.xml", File.ReadAllText(Path.Combine(work, "Tools", "Drives", "drives.xml")));
            Assert.False(File.Exists(Path.Combine(work, "Tools", "Drives", "old.xml")));
            Assert.False(File.Exists(Path.Combine(work, "tool.container")));
        }

        [Fact]
        public void SignsVerifiesAndRefusesAWrongKey()
        {
            var work = TempFolder("packager");
            Tool(work, "Editor", "editor.txt");
            using (var key = RSA.Create())
            using (var other = RSA.Create())
            {
                File.WriteAllText(Path.Combine(work, "private.xml"), key.ToXmlString(true));
                File.WriteAllText(Path.Combine(work, "signature.pub"), key.ToXmlString(false));
                File.WriteAllText(Path.Combine(work, "other.pub"), other.ToXmlString(false));
            }

            Assert.Equal(0, Run(Exe, work, out _, "-d Editor -f tool.container -n Editor"));
            // Unsigned: refused without --insecure.
            Assert.Equal(1, Run(Exe, work, out var output, "-d Tools -m unpack -f tool.container -k signature.pub"));
            Assert.Contains("is not signed", output);

            Assert.Equal(0, Run(Exe, work, out _, "-d . -m Sign -f tool.container -k private.xml"));
            Assert.Equal(0, Run(Exe, work, out _, "-d . -m Verify -f tool.container -k signature.pub"));
            Assert.Equal(1, Run(Exe, work, out _, "-d . -m Verify -f tool.container -k other.pub"));
            Assert.Equal(1, Run(Exe, work, out _, "-d Tools -m unpack -f tool.container -k other.pub"));
            Assert.False(Directory.Exists(Path.Combine(work, "Tools")));

            Assert.Equal(0, Run(Exe, work, out _, "-d Tools -m unpack -f tool.container -k signature.pub"));
            Assert.True(File.Exists(Path.Combine(work, "Tools", "Editor", "editor.txt")));

            // Adding a section changes the content: the old signature no longer holds.
            Assert.Equal(0, Run(Exe, work, out _, "-d Editor -m Add -f tool.container -n More"));
            Assert.Equal(1, Run(Exe, work, out output, "-d . -m Verify -f tool.container -k signature.pub"));
            Assert.Contains("is not signed", output);
        }

        [Fact]
        public void ReportsResultsAsJsonAndParserErrors()
        {
            var work = TempFolder("packager");

            Assert.Equal(1, Run(Exe, work, out var output, "-d . -m Verify -f none.container -k none.pub -o results.json"));
            var results = JArray.Parse(File.ReadAllText(Path.Combine(work, "results.json")));
            Assert.Equal("Verify", (string)results.Last["Source"]);
            Assert.True((int)results.Last["Codes"][0] < 0);
            Assert.Contains("packager ended with error", output);

            // An unknown option: the parser's error, then the usage.
            Assert.Equal(1, Run(Exe, work, out output, "-d . -f x.container --nosuchoption -o results.json"));
            Assert.Contains("SYNOPSIS", output);
            results = JArray.Parse(File.ReadAllText(Path.Combine(work, "results.json")));
            Assert.Contains(results, r => (string)r["Source"] == "Parser" && (int)r["Codes"][0] == -2);
        }

        [Fact]
        public void PacksARecipeAndRunsItsSetup()
        {
            // A reinstall container as the suite builds it: the Setup section's Packager.txt opens a program of the
            // packager's folder (here the whitelist creator, which ends with its usage and -1 without arguments).
            var work = TempFolder("packager");
            Directory.CreateDirectory(Path.Combine(work, "Uninstall"));
            File.WriteAllLines(Path.Combine(work, "Uninstall", "Packager.txt"), new[] { "[autorun]", "OPEN = WhitelistCreator.exe", "hasowngui = true" });
            Tool(work, "Runtime", "runtime.dll");
            var target = Path.Combine(work, "reinstall.container");
            File.WriteAllLines(Path.Combine(work, "recipe"), new[] { target, "Runtime;XCOPY", "Uninstall;Setup" });

            Assert.Equal(0, Run(Exe, work, out _, "-d . -m recipe -f recipe --insecure"));
            using (var zip = ZipFile.OpenRead(target))
            {
                var metadata = new StreamReader(zip.GetEntry("metadata.container.xml").Open()).ReadToEnd();
                Assert.Contains("name=\"Uninstall\" type=\"Setup\"", metadata);
                Assert.Contains("name=\"Runtime\" type=\"XCopy\"", metadata);
            }

            Assert.Equal(0, Run(Exe, work, out _, "-d Installed -m unpack -f reinstall.container -i -o results.json"));
            Assert.True(File.Exists(Path.Combine(work, "Installed", "Runtime", "runtime.dll")));
            var setup = JArray.Parse(File.ReadAllText(Path.Combine(work, "results.json"))).Single(r => (string)r["Source"] == "WhitelistCreator.exe");
            Assert.Equal("Uninstall", (string)setup["SourceName"]);
            Assert.Equal(255, (int)setup["Codes"][0]);
            Assert.Contains(setup["Logs"], l => ((string)l).Contains("SYNOPSIS"));
        }

        [Fact]
        public void RunsABatchLineByLine()
        {
            // Each line is a command line of its own; what it leaves out (here --insecure) comes from the batch run.
            var work = TempFolder("packager");
            Tool(work, "Runtime", "runtime.dll");
            File.WriteAllLines(Path.Combine(work, "batch"), new[]
            {
                "-d Runtime -m Pack -f \"runtime container\" -n Runtime",
                "-d Installed -m Unpack -f \"runtime container\"",
                "-d . -m Verify -f \"runtime container\" -k none.pub",
                "-d Later -m Unpack -f \"runtime container\""
            });

            Assert.Equal(1, Run(Exe, work, out var output, "-d . -m Batch -f batch -i"));
            Assert.True(File.Exists(Path.Combine(work, "Installed", "Runtime", "runtime.dll")));
            Assert.Contains("No key", output);
            Assert.False(Directory.Exists(Path.Combine(work, "Later")));
        }

        [Fact]
        public void LaunchesTheGivenProgramWithItsUnescapedOptions()
        {
            // The suite restarts itself this way after an install: -l names the program, -t its options with
            // backslash escapes; the packager starts it and does not wait for it.
            var work = TempFolder("packager");
            Directory.CreateDirectory(Path.Combine(work, "contracts"));
            var whitelist = Path.Combine(work, "whitelist.txt");
            var launch = Quote(Path.Combine(Folder, "WhitelistCreator.exe"));

            Assert.Equal(0, Run(Exe, work, out _, "-d . -l", launch, "-t", Quote("\\-f \\\"" + Path.Combine(work, "contracts") + "\\\" -o " + whitelist)));

            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!File.Exists(whitelist) && watch.Elapsed < System.TimeSpan.FromSeconds(30))
            {
                System.Threading.SpinWait.SpinUntil(() => File.Exists(whitelist), 200);
            }
            Assert.True(File.Exists(whitelist));
        }

        [Fact]
        public void DescribesADocumentWithThePartNumbersItAppliesTo()
        {
            var info = new Zallevia.Common.Tooling.ToolPackager.DocumentInfo
            {
                PartNumbers = new[]
                {
                    new Zallevia.Common.Tooling.ToolPackager.ProductIdentifier { PartNumber = "8047502", OrderCode = "CMMT-AS-C2" },
                    new Zallevia.Common.Tooling.ToolPackager.ProductIdentifier { PartNumber = "5242205", OrderCode = "EMMT-AS-60" }
                }
            };

            Assert.Contains("applies to:  8047502, 5242205", info.ToString());
        }
    }
}
