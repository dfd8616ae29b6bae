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

	// The IO-Link services' generic IO-Link device connector (IOLinkConnectorHelper)
	GenericConnector = 11
}
