using System;

namespace Zallevia.ComponentData.Contract;

/// <summary>
/// Flags enum, so a connector can be both Gateway and Backplane (value 3); new members need the
/// next free bit, 8.
/// </summary>
[Flags]
public enum ConnectorAttributes
{
	None = 0,

	Gateway = 1,

	Backplane = 2,

	SupportsAutoConnect = 4,
	// Set and read by the device services (251): an AP connector that is optional, one that is an input.
	IsOptional = 8,
	IsInput = 16,
	// Values the suite core (171) uses; their numbers are chosen because no file names them.
	Inverted = 32,
	Output = 64,
	System = 128,
	ToDevice = 256,
	// Set by the CPX-AP plug-in (031) on hidden power/logic connectors and on possible sources; the values are chosen
	// because no file names them.
	Hidden = 512,
	PotentialSource = 1024,
	// Set by the AP services (022) on rearward M12/M8 connectors and on connectors of unknown type; the values are chosen because no file names them.
	Rearwards = 2048,
	Unknown = 4096,
	// Chosen because no file names their values: the next free bits.
	HasValidInstanceData = 8192,
	InternallyConnected = 16384,
	Physical = 32768,
	PhysicalConnectorCouldNotBeCreated = 65536,
}
