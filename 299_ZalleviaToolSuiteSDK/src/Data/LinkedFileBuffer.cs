/*
 * File buffer over a FileInfo supplied by the caller; a null file throws ArgumentNullException.
 */
using System;
using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    public class LinkedFileBuffer : FileBuffer
    {
        public LinkedFileBuffer(FileInfo file, bool readOnly)
        {
            ReadOnly = readOnly;
            FileInfo = file ?? throw new ArgumentNullException(nameof(file));
        }
    }
}
