/*
 * Extends IFirmwareReader with a method that returns a stream for a given stream.
 */
using System.IO;

namespace Zallevia.Firmware.Adapter.Reader
{
    public interface IFirmwareReader2 : IFirmwareReader
    {
        Stream GetStream(Stream stream);
    }
}
