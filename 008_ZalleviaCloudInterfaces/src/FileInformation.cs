/*
 * Public-field record naming a file, its type and its size in bytes.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    public class FileInformation
    {
        public string Name;
        public string Type;
        public long SizeInBytes;
    }
}
