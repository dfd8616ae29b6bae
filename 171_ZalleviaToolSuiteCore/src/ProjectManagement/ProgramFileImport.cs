using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    // Declared nowhere in the checkout; written from its caller (the suite's CODESYS version check when a
    // project preview is loaded).

    /// <summary>
    /// A CODESYS program file carried by a project and the CODESYS version it was saved with.
    /// </summary>
    public class ProgramFileImport
    {
        public ProgramFileImport(string fileName, Version versionNumber)
        {
            FileName = fileName;
            VersionNumber = versionNumber;
        }

        public string FileName { get; }

        public Version VersionNumber { get; }
    }
}
