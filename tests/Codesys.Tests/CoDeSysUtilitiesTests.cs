using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using _3S.CoDeSys.Utilities;
using Xunit;

namespace Codesys.Tests
{
    public class CoDeSysUtilitiesTests
    {
        [Fact]
        public void FilesBeyondTheOldPathLimitAreCopiedMovedListedAndDeleted()
        {
            string root = Ide.NewFolder();
            string deep = root;
            for (int i = 0; i < 12; i++)
                deep = LongPath.Combine(deep, new string((char)('a' + i), 30));
            Assert.True(deep.Length > 260);
            LongPathDirectory.CreateDirectory(deep);
            string file = LongPath.Combine(deep, "settings.xml");
            using (var stream = LongPathFile.Open(file, FileMode.Create))
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
            string copy = LongPath.Combine(deep, "copy.xml");
            LongPathFile.Copy(file, copy);
            Assert.Throws<IOException>(() => LongPathFile.Copy(file, copy));
            LongPathFile.Move(copy, LongPath.Combine(deep, "moved.xml"));
            Assert.Equal(new[] { "moved.xml", "settings.xml" }, LongPathDirectory.GetFiles(deep, "*.xml", SearchOption.TopDirectoryOnly).Select(LongPath.GetFileName).OrderBy(n => n));
            Assert.Equal(new byte[] { 1, 2, 3 }, LongPathFile.ReadAllBytes(LongPath.Combine(deep, "moved.xml")));
            Assert.Equal(2, LongPathDirectory.GetFiles(root, "*.xml", SearchOption.AllDirectories).Length);
            LongPathDirectory.Delete(LongPath.Combine(root, new string('a', 30)), true);
            Assert.False(LongPathDirectory.Exists(deep));
        }

        [Fact]
        public void AFileOpenedToAppendIsWrittenAtItsEnd()
        {
            string file = LongPath.Combine(Ide.NewFolder(), "log.txt");
            using (var stream = LongPathFile.Open(file, FileMode.Create))
                stream.Write(new byte[] { 1, 2 }, 0, 2);
            using (var stream = LongPathFile.Open(file, FileMode.Append))
                stream.Write(new byte[] { 3 }, 0, 1);
            Assert.Equal(new byte[] { 1, 2, 3 }, LongPathFile.ReadAllBytes(file));
        }

        [Fact]
        public void TheInstallerHelperDumpsTheTypesAndComponentsOfABuiltAddIn()
        {
            string folder = Ide.NewFolder();
            string addIn = typeof(Zallevia.CoDeSys.Management.NetworkPropertiesCommand).Assembly.Location;
            string output = Path.Combine(folder, "plugin.xml"), errors = Path.Combine(folder, "errors.txt");
            Assert.True(new InstallerAppDomainManager().DumpPlugInInfo(addIn, folder, output, errors, new string[0]), File.Exists(errors) ? File.ReadAllText(errors) : "");
            XElement info = XDocument.Load(output).Root;
            Assert.StartsWith("Zallevia.CoDeSys.Management,", (string)info.Element("AssemblyName"));
            Assert.Contains(info.Descendants(), e => e.Value == "Zallevia.CoDeSys.Management.NetworkPropertiesCommand");
            // the SDK it is built on is one of its interface components
            Assert.Contains(info.Element("InterfaceComponents").Elements("InterfaceComponent"), c => ((string)c.Element("Name")).StartsWith("_3S.CoDeSys.Core,"));
        }
    }
}
