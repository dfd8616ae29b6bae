namespace Zallevia.ComponentData.Contract;

/// <summary>
/// Connect checks compare these roles, and a mismatch is reported as ConnectorRolesNotMatching.
/// </summary>
public enum ConnectorRole
{
	Unknown = 0,

	Master = 1,

	Slave = 2,

	Bus = 3,

	Left = 4,

	Right = 5,

	Up = 6,

	Down = 7,

	In = 8,

	Out = 9,

	MasterSlave = 10,
	// Values the suite core (171) uses; their numbers are chosen because no file names them.
	AxisToControl = 11,
	ControlToAxis = 12,
	Controller = 13,
	DeviceToNetwork = 14,
	Ethernet = 15,
	HasDriver = 16,
	HostToModule = 17,
	HubCapable = 18,
	IOSwitch = 19,
	IOSwitchIn = 20,
	IoLinkDevice = 21,
	IoLinkMaster = 22,
	IoToPlc = 23,
	MasterMutliDrop = 24,
	MasterRtUDP = 25,
	MasterSimple = 26,
	ModuleToHost = 27,
	NetworkToDevice = 28,
	PlcToIo = 29,
	SlaveMutliDrop = 30,
	SlaveRtUDP = 31,
	SlaveSimple = 32,
	// The IO-Link services' generic IO-Link device connector (IOLinkConnectorHelper)
	GenericConnector = 33,
	// Roles the CPX-AP plug-in (031) gives its EtherCAT, AP and SEB connectors; their values are chosen because no file
	// names them.
	ECIn = 34,
	ECOut = 35,
	Ap = 36,
	SEB = 37,
	// Chosen because no file names their values: after the values above.
	ApSlave = 38,
	PrimaryInOut = 39,
	UsedInSlot = 40,
	Producer = 41,
	PnPhysicalIn = 42,
	PnPhysicalOut = 43,
	peerToPeerPullModel = 44,
	peerToPeerPushModel = 45,
	RemoteControllerConnector = 46,
	HmiConnector = 47,
	Distributed = 48,
	Inducer = 49,
}
