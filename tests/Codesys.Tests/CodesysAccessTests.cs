using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CodesysAccess;
using CodesysAccess.CardConfiguration;
using InteropCodesys;
using Xunit;

namespace Codesys.Tests
{
    /// <summary>
    /// The CODESYS V2.3 automation of CodesysAccess on the programming system's stand-in: the COM class can't be created
    /// here, so the test opens the project the factory writes in the stand-in and hands it to the project class, as the
    /// factory's COM instance does.
    /// </summary>
    public class CodesysAccessTests
    {
        private static CodesysAccess.IProject Open(string path)
        {
            var codesys = new CoDeSysStandIn();
            codesys.OpenProject(path);
            Type project = typeof(CodesysFactory).Assembly.GetType("CodesysAccess.ComAccess.Project");
            return (CodesysAccess.IProject)Activator.CreateInstance(project, codesys.GetProject());
        }

        [Fact]
        public void ANewProjectIsMadeFromTheTemplateChangedAndSavedAndBuilds()
        {
            string path = Path.Combine(Ide.NewFolder(), "cmxr.pro");
            CodesysFactory.CreateProjectFile(path);
            CodesysAccess.IProject project = Open(path);
            Assert.True(project.Valid);
            Assert.Empty(project.Cards);
            Assert.Equal("2.3.9.60", project.CompilerVersion);
            // the controller's address goes into the project's communication settings, as the project's own device
            project.IpAddress = "127.0.0.1";
            project.Save();

            CodesysAccess.IProject reopened = Open(path);
            Assert.Equal("127.0.0.1", reopened.IpAddress);
            var workspace = XDocument.Load(path).Root.Elements("object").Single(o => (string)o.Attribute("type") == "{9A9A3E9B-D363-11d5-823E-0050DA6124B7}").Value;
            Assert.Contains("TORNETOR generated", workspace);
            Assert.True(reopened.Compile());
        }

        [Fact]
        public void ANewProjectReplacesALargerFileWhole()
        {
            string path = Path.Combine(Ide.NewFolder(), "cmxr.pro");
            File.WriteAllText(path, new string(' ', 64 * 1024) + "<leftover/>");

            CodesysFactory.CreateProjectFile(path);

            Assert.True(Open(path).Valid);
        }
    }
}
