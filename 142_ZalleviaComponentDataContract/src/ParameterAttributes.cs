/*
 * Combinable parameter flags; Default, which is zero, means no flag is set.
 */
using System;

namespace Zallevia.ComponentData.Contract;

[Flags]
public enum ParameterAttributes
{
	Default = 0,

	Folder = 1,

	ReadOnly = 2,

	DontSerialize = 4,

	DontSerializeValue = 8,

	NotVisible = 16
}
