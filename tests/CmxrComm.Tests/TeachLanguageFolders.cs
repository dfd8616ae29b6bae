using System;
using System.IO;

namespace CmxrComm.Tests
{
    /// <summary>
    /// A library folder with the _system project and the system declarations, and a projects folder with _global and a project "Demo" (a program Main
    /// with its data file), as the teach-language compiler and editor read them.
    /// </summary>
    public sealed class TeachLanguageFolders : IDisposable
    {
        public TeachLanguageFolders()
        {
            Root = Path.Combine(Path.GetTempPath(), "ttc-" + Guid.NewGuid().ToString("N"));
            LibraryPath = Path.Combine(Root, "lib");
            ProjectsPath = Path.Combine(Root, "projects");
            Write(LibraryPath, "_system.tt", "_system.tid", "speed : DINT := 100\r\nposHome : CARTPOS\r\n");
            // The system declarations the editor reads (FTLSystemParser).
            File.WriteAllText(Path.Combine(LibraryPath, "system.ttu"), "GLOBAL\r\nVAR\r\n  speed : DINT := 100;\r\n  homed : BOOL;\r\nEND_VAR\r\nEND_GLOBAL\r\n");
            Write(ProjectsPath, "_global.tt", "_globalvars.tid", "gCounter : DINT := 0\r\n");
            Write(ProjectsPath, "Demo.tt", "_globalvars.tid", "pCount : DINT := 3\r\n");
            Write(ProjectsPath, "Demo.tt", "Main.tid", "i : DINT\r\n");
            Write(ProjectsPath, "Demo.tt", "Main.tip", "i := 0\r\nWHILE i < 3 DO\r\n  i := i + 1\r\nEND_WHILE\r\n");
        }

        public string Root { get; private set; }
        public string LibraryPath { get; private set; }
        public string ProjectsPath { get; private set; }

        public string Write(string baseFolder, string project, string file, string text)
        {
            string folder = Path.Combine(baseFolder, project);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, file);
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
