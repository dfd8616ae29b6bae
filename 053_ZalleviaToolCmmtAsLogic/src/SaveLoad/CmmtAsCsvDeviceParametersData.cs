/*
 * Device-parameter save/load data set whose CSV handler forwards reported device names to
 * SetDefaultDeviceXmlFile with the default change reason and reads values via GetDataList(false).
 * If logic is null, these calls do nothing or return null.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Logic.SaveLoad
{
    public class CmmtAsCsvDeviceParametersData : CsvDeviceParametersData
    {
        public CmmtAsCsvDeviceParametersData(ILogic logic, IMessenger messenger)
            : base(messenger, new CmmtAsDeviceCsvFileHandler(messenger, deviceName => logic?.SetDefaultDeviceXmlFile(deviceName, default(DeviceFileChangeReason)), () => logic?.GetDataList(false), logic?.ReadOnlyParameterAddressesNeededInProjectDataModel))
        {
        }
    }
}
