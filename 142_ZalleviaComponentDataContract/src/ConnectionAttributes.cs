using System;

namespace Zallevia.ComponentData.Contract;

/// <summary>
/// Flags enum: values must stay powers of two so they can be combined, with None meaning no
/// attribute set.
/// </summary>
[Flags]
public enum ConnectionAttributes
{
	None = 0,

	Gateway = 1,

	PanelEntryInternal = 2,

	DisablePersist = 4,

	Backplane = 8,
	// The CPX-AP plug-in (031) marks a terminal's internal gateway connection with it; its value is chosen because no file
	// names it.
	Internal = 16
}
