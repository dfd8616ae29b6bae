using System.IO;
using System.Linq;
using Xunit;
using static Programs.Tests.ProgramRunner;

namespace Programs.Tests
{
    /// <summary>
    /// Part 172 (whitelist creator): the contract whitelist of a folder, and the failures that leave it alone.
    /// </summary>
    public class WhitelistCreatorTests
    {
        private const string Exe = "WhitelistCreator.exe";

        [Fact]
        public void WritesTheContractWhitelistOfAFolder()
        {
            // Contract assemblies of the build, each with the generated pipeline assembly (<name>.g.dll) beside it.
            var folder = TempFolder("whitelist");
            foreach (var contract in new[] { "Zallevia.ComponentData.Contract", "Zallevia.EngineeringData.Contract" })
            {
                File.Copy(Path.Combine(Folder, contract + ".dll"), Path.Combine(folder, contract + ".dll"));
                File.Copy(Path.Combine(Folder, contract + ".dll"), Path.Combine(folder, contract + ".g.dll"));
            }
            File.Copy(Path.Combine(Folder, "Zallevia.Common.Contract.dll"), Path.Combine(folder, "Zallevia.Common.Contract.dll"));
            var whitelist = Path.Combine(folder, "ContractWhitelist.txt");

            Assert.Equal(0, Run(Exe, folder, out var output, "-f", Quote(folder), "-o", Quote(whitelist)));

            var lines = File.ReadAllLines(whitelist).ToList();
            Assert.Equal(9, lines.Count);
            foreach (var contract in new[] { "Zallevia.ComponentData.Contract", "Zallevia.EngineeringData.Contract" })
            {
                // The plain assembly comes right before its generated one.
                Assert.Equal(lines.IndexOf(contract + ".dll") + 1, lines.IndexOf(contract + ".g.dll"));
            }
            Assert.DoesNotContain("Zallevia.Common.Contract.dll", lines);
            Assert.Equal(new[] { "Zallevia.Plugin.Hosting.dll", "Zallevia.Plugin.Hosting.pdb", "Zallevia.Plugin.Hosting.Portable.dll",
                                 "Zallevia.Plugin.Hosting.Portable.pdb", "Zallevia.PclExtensions.dll" }, lines.Skip(4));
            Assert.Contains("Added 9 files!", output);
        }

        [Fact]
        public void MissingFolderOrOptionFailsAndKeepsTheWhitelist()
        {
            var folder = TempFolder("whitelist");
            var whitelist = Path.Combine(folder, "ContractWhitelist.txt");
            File.WriteAllText(whitelist, "kept");

            Assert.Equal(-1, Run(Exe, folder, out var output, "-f", Quote(Path.Combine(folder, "missing")), "-o", Quote(whitelist)));
            Assert.Contains("Could not find directory", output);
            Assert.Contains("SYNOPSIS", output);
            Assert.Equal("kept", File.ReadAllText(whitelist));

            Assert.Equal(-1, Run(Exe, folder, out output, "-o", Quote(whitelist)));
            Assert.Contains("option is required", output);
            Assert.Equal("kept", File.ReadAllText(whitelist));
        }
    }
}
