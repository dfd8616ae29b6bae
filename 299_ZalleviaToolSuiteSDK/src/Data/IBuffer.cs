using System;
using System.IO;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// A named block of data that is read and written through streams (FileBuffer, memory buffers).
    /// </summary>
    public interface IBuffer : IDisposable
    {
        string Name { get; set; }
        bool IsDisposed { get; }
        long Length { get; }
        Stream Open();
    }
}
