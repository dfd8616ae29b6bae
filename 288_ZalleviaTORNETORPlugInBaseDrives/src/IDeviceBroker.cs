// Implemented by DeviceBroker<T> of this part.
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser
{
    /// <summary>Finds the devices (variants) that match user input, a part number or an identcode.</summary>
    public interface IDeviceBroker<T>
    {
        IList<T> GetDevice(string userInput);

        IList<T> GetDeviceByPartNumber(string partNumber);

        IList<T> GetDeviceByIdentcode(string identcode);
    }
}
