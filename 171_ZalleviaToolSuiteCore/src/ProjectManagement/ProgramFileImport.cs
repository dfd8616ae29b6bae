using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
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
