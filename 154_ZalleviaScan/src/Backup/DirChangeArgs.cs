/*
 * Event arguments that carry one directory string to a change handler; the value is set once in
 * the constructor and is read-only afterwards.
 */
using System;
using System.IO;
using System.IO.Compression;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Net;

namespace Zallevia.Scan.Backup
{
    public class DirChangeArgs : EventArgs
    {
        public string Directory { get; private set; }

        public DirChangeArgs(string dir)
        {
            this.Directory = dir;
        }
    }
}
