using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public interface IArchive
    {
        void Extract(Uri source, Uri destinationDir, FilesToRename filesToRename);
        FileEntry First(Uri location, Func<string, bool> filter);
        bool Test(Uri location);
        bool ComposeAndTestArchive(Uri source, Uri destination, int maxAttempts = 2);
    }
}
