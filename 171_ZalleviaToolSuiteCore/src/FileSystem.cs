/*
 * Holds a settable shared FileSystem instance whose file access and temporary location only
 * subclasses can set.
 */
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;

using System;

namespace Zallevia.ToolSuite.Core
{
    public class FileSystem
    {
        public static FileSystem Current { get; set; }

        public IFileAccess FileAccess { get; protected set; }

        public Uri TempLocation { get; protected set; }
    }
}
