using System;

namespace Zallevia.ComponentData.Contract;

/// <summary>
/// Flags enum: OpenToolOnConnect | OpenToolOnDisconnect is 3; None keeps the tool closed for every
/// event.
/// </summary>
[Flags]
public enum ConnectorActions
{
	None = 0,

	OpenToolOnConnect = 1,

	OpenToolOnDisconnect = 2,

	OpenToolOnParameterChanged = 4,
	// Set by the device services (251) on the ports of a scanned IO-Link master.
	IsConnected = 8,
	// Actions the CPX-AP plug-in (031) offers on its connectors; their values are chosen because no file names them.
	OnlineParameterComparison = 16,
	ReadFirmwareVersion = 32,
	ReadOrderCode = 64,
	// The open-tool actions the CPX-AP connector manager (036) sets on the AP master's connectors; their values are chosen
	// because no file names them.
	OpenDevicesOnlineSearch = 128,
	OpenDeviceConfiguration = 256,
	// Actions the AP services (022) offer on AP and EtherCAT connectors; their values are chosen because no file names them.
	RequiredPower = 512,
	IOMappingViewer = 1024,
	ExportMapping = 2048
}
