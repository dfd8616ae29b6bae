/*
 * StringWriter whose Encoding reports UTF-8, so XML writers targeting it declare utf-8 instead of
 * utf-16.
 */
namespace Zallevia.Rockwell.Export.Builder
{
    using System.IO;
    using System.Text;

    public class StringWriterUtf8 : System.IO.StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
