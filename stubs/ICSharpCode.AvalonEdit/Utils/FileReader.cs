// Stand-in for AvalonEdit's FileReader (ICSharpCode.AvalonEdit.Utils): opens a text stream with the encoding its byte
// order mark names, else the given one, as the IO-Link IODD page (044) reads an IODD for the viewer.
using System.IO;
using System.Text;

namespace ICSharpCode.AvalonEdit.Utils
{
    /// <summary>Reads text files and streams in the encoding they carry.</summary>
    public static class FileReader
    {
        /// <summary>A reader of the stream: the encoding of its byte order mark, else <paramref name="defaultEncoding"/>.</summary>
        public static StreamReader OpenStream(Stream stream, Encoding defaultEncoding)
        {
            return new StreamReader(stream, defaultEncoding, true);
        }
    }
}
