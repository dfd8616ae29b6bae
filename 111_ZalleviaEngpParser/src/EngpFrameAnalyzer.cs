using Zallevia.Engp.Parser.Interface;
using System.Text;

namespace Zallevia.Engp.Parser
{
    /// <summary>
    /// Reads only the leading version text of a frame; the rest of the frame is left untouched.
    /// </summary>
    public class EngpFrameAnalyzer : IEngpFrameAnalyzer
    {
        public bool TryParseEngpVersion(byte[] engpFrame, out EngpVersion engpVersion)
        {
            var ver = "";

            using (var stream = new System.IO.MemoryStream(engpFrame))
            {
                var reader = new System.IO.BinaryReader(stream, System.Text.Encoding.ASCII);
                // Reads ASCII chars up to and including the 0x00 terminator, so the terminator is
                // part of the text handed to EngpVersion.TryParse. With no terminator, the method
                // returns false.
                while (true)
                {
                    if (stream.Position >= stream.Length)
                    {
                        engpVersion = default(EngpVersion);
                        return false;
                    }
                    var b = reader.ReadChar();
                    ver += b;
                    if (b == 0x00)
                    {
                        break;
                    }
                }
            }

            if (EngpVersion.TryParse(ver, out engpVersion))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
