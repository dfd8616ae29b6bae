// The drive-specific addresses of the 1.0 handler, CmmtAsDeviceCsvFileHandler.
using System;
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.CommonLib.Properties;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.SaveLoad
{
    /// <summary>
    /// The device CSV handler of file version 1.1 (the device name and the role) with the NOC code address and plugin type of
    /// the CMMT-AS.
    /// </summary>
    public class CmmtAsDeviceCsvFileHandler1_1 : DeviceCsvFileHandler1_1
    {
        public CmmtAsDeviceCsvFileHandler1_1(IMessenger messenger, Action<string, uint> reportDeviceNameForDataModelCreation, Func<IEnumerable<IToolParameter>> valueListCallback, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
            : base(messenger, reportDeviceNameForDataModelCreation, valueListCallback, readOnlyParameterAddressesNeededInProjectDataModel)
        {
        }

        public override ParameterAddress NocCodeParameterAddress => ParameterAddresses.P0_71_0_0;

        public override string PluginType => Resources.applicationName;
    }
}
