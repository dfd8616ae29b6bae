// Written for this build from its implementer (DeviceBroker<T> of this part): the first commit holds no declaration.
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
