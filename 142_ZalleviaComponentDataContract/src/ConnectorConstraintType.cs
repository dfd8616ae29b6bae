namespace Zallevia.ComponentData.Contract;

/// <summary>
/// Selects which limit a connector constraint applies; None is zero, so an unset constraint imposes
/// no limit.
/// </summary>
public enum ConnectorConstraintType
{
	None = 0,

	MaxComponentConnections = 1,

	MaxEngineeringComponentConnections = 2,

	MaxConnections = 3,
	// Values the suite core (171) uses; their numbers are chosen because no file names them.
	Allow = 4,
}
