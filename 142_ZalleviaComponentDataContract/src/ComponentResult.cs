/*
 * Status codes that component tool and project operations return; Ok is zero, and each other value
 * names one failure.
 */
namespace Zallevia.ComponentData.Contract;

public enum ComponentResult
{
	Ok = 0,

	Error = 1,

	InvalidTypeCode = 2,

	ToolNotInstalled = 3,

	ToolAlreadyCreated = 4,

	ToolAlreadyDestroyed = 5,

	UnableToCreateTool = 6,

	ComponentNotInProject = 7,

	ComponentAlreadyInProject = 8,

	UnableToDisconnect = 9,

	NoToolAvailable = 10,

	ToolIncompatible = 11
}
