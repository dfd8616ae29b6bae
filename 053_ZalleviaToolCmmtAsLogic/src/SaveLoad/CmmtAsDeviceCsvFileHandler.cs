/*
 * CmmtAs device CSV handler for format 1_0. The constructor forwards all arguments to
 * DeviceCsvFileHandler1_0. The overrides set P0_71_0_0 as the NOC code address and the
 * applicationName resource as the plugin type.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.CommonLib.Properties;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.CommonLib;

namespace Zallevia.Tool.CmmtAs.Logic.SaveLoad
{
    public class CmmtAsDeviceCsvFileHandler : DeviceCsvFileHandler1_0
    {
        /// <summary>
        /// The base receives reportDeviceNameForDataModelCreation to report a device name, and
        /// valueListCallback to fetch the device parameters.
        /// </summary>
        public CmmtAsDeviceCsvFileHandler(IMessenger messenger, Action<string> reportDeviceNameForDataModelCreation, Func<IEnumerable<IToolParameter>> valueListCallback, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
            : base(messenger, reportDeviceNameForDataModelCreation, valueListCallback, readOnlyParameterAddressesNeededInProjectDataModel)
        {
        }

        public override ParameterAddress NocCodeParameterAddress => ParameterAddresses.P0_71_0_0;
        public override string PluginType => Resources.applicationName;
    }
}
