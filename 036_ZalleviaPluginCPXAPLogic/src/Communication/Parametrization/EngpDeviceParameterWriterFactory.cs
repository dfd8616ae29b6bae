/*
 * Builds the parameter writer for a device. The base is the plain Engp writer, which is wrapped in
 * an MD5-checking decorator when the device has at least one parameter matching
 * Md5CheckedParameterWriter.IsMD5Parameter. The reader, dialog service and online device are used
 * only by that decorator.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.Engp.Workflows;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    internal class EngpDeviceParameterWriterFactory
    {
        public static IDeviceParameterWriter CreateParameterWriter(
            IDeviceParameterReader reader,
            IToolHostDialogService hostDialogService,
            IMessenger messenger,
            IApDevice apDevice,
            IEngpDevice engpDevice,
            Zallevia.Engp.Contract.IEngpPackageIdProvider engpPackageIdProvider,
            IOnlineDevice onlineDevice)
        {
            // decorate the writer with MD5 checks when the device has MD5 parameters
            var initialWriter = new EngpDeviceParameterWriter(messenger, apDevice, engpDevice, engpPackageIdProvider);
            // Any MD5 parameter is enough to wrap the writer. The choice is made once, when the
            // writer is created.
            if (apDevice.GetDeviceParameters(Md5CheckedParameterWriter.IsMD5Parameter).Count > 0)
            {
                return new Md5CheckedParameterWriter(initialWriter, reader, apDevice, onlineDevice, hostDialogService, messenger);
            }
            else
            {
                return initialWriter;
            }
        }
    }
}
