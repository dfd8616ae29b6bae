/*
 * Outcome codes for connection requests, returned by CanConnect, CanRemoveConnection and
 * RemoveConnectionAsync. Ok is zero, and each other value names the reason a connection was
 * refused.
 */
namespace Zallevia.ComponentData.Contract;

public enum ConnectionResult
{
	Ok = 0,

	Error = 1,

	SourceComponentNotInProject = 2,

	TargetComponentNotInProject = 3,

	ConnectionNotInProject = 4,

	AlreadyConnected = 5,

	ConnectionTypesNotMatching = 6,

	ConnectorRolesNotMatching = 7,

	ConnectionToSameComponent = 8,

	MaxSourceConnectionsReached = 9,

	MaxTargetConnectionsReached = 10,

	ConnectorDisabled = 11,

	MasterComponentsNotOffline = 12,

	WrongDirection = 13,

	SourceConnectorNotInProject = 14,

	TargetConnectorNotInProject = 15
}
