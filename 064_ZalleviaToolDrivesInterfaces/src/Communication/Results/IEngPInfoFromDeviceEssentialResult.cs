/*
 * Essential result that adds a settable list of strings holding device info.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using System.Collections.Generic;

    using Zallevia.Tool.Drives.Interfaces.Communication;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;

    public interface IEngPInfoFromDeviceEssentialResult : IEssentialResult
    {
        List<string> DeviceInfoList { get; set; }
    }
}
