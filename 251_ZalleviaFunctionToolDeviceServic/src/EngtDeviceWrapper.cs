/*
 * Presents one ENGT device found behind a gateway as a device of its own. The constructor copies
 * the name, type, connection strings and descriptive fields from the ENGT device into the base
 * device. It then attaches firmware update and identify functions. Devices matching the literal
 * part number below, or whose order code contains "IOL", also get a sub-scan function addressed
 * through the gateway.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using System;
using System.Linq;

namespace Zallevia.FunctionTool.DeviceServices
{
	public class EngtDeviceWrapper : DeviceBase
	{
		public EngtDeviceWrapper(IDevice engtGateway, LogicAddressPath parentLogicAddressPath,
			EngtDevice engtDevice, LibEngpEngt libEngpEngt)
		{
            this.EngtGateway = engtGateway;
            this.EngtDevice = engtDevice;
            this.LibEngpEngt = libEngpEngt;
            this.ParentLogicAddressPath = parentLogicAddressPath;

            Name = this.EngtDevice.OrderCode;
            // An order code "A" with product key "K" gives the type "A(K)".
            Type = engtDevice.OrderCode + "(" + engtDevice.ZalleviaProductKey + ")";
            ConnectionStrings = ExtensionMethods.GetConnectionStrings(this.EngtDevice, engtGateway).ToArray();
            SetAdditionalInformation("Partnumber", engtDevice.ZalleviaPartNumberDevice.ToString());
            SetAdditionalInformation("ProductKey", engtDevice.ZalleviaProductKey);
			SetAdditionalInformation("IsEngtGateway", EngtDevice.IsEngtGateway.ToString());
			SetAdditionalInformation("EngpVersion", EngtDevice.EngpVersion);
			// Only major and minor are kept, so a version of 1.2.3 is stored as "1.2".
			SetAdditionalInformation("EngtVersion", string.Format("{0}.{1}",
																  EngtDevice.EngtVersion.Major,
																  EngtDevice.EngtVersion.Minor));
			SetAdditionalInformation("OrderCode", EngtDevice.OrderCode);
			SetAdditionalInformation("BufferSize", EngtDevice.BufferSize.ToString());
            AddDeviceFunction(new EngtFirmwareUpdateFunction(engtGateway, engtDevice, libEngpEngt));
			AddDeviceFunction(new EngtIdentifyFunction(this));
			
            if (engtDevice.ZalleviaPartNumberDevice.ToString().Equals("8086604") || engtDevice.OrderCode.Contains("IOL"))
            {
				// The sub-scan uses the gateway's first connection string value and the technical
				// address of this device's first interface.
				string engtGatewayAddress = engtGateway.ConnectionStrings[0].Value;
                string busNodeAddress = engtDevice.Interfaces[0].TechAddress;
                AddDeviceFunction(new SmiSubScanFunction(engtGatewayAddress, busNodeAddress));
            }
        }

		public IDevice EngtGateway { get; }
		public EngtDevice EngtDevice { get; }
		public LibEngpEngt LibEngpEngt { get; }
		public LogicAddressPath ParentLogicAddressPath { get; }
	}
}
