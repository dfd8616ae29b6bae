/*
 * Tests whether a firmware stream is an FFWP package through one shared reader, treating any
 * exception from validation as "not FFWP".
 */
using System.IO;
using Zallevia.Firmware.Adapter.FFWP;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.FunctionTool.DeviceServices
{
    internal class FfwpHelper
    {
        private static readonly FfwpReader FfwpReader = new FfwpReader();

        public static bool IsFfwp(Stream firmware, string name)
        {
            bool isFfwp = false;
            try
            {
                isFfwp = ((PackageReaderBase<AdapterFirmwareInfo>)FfwpReader).Validate(firmware, name);
            }
            catch
            {
            }

            // Rewinds so callers can read the stream from its start; the stream must be seekable.
            firmware.Position = 0;
            return isFfwp;
         }
    }
}
