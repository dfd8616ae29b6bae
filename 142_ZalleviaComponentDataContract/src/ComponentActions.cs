/*
 * Bit flags for component actions, where Default is 0 and the two delete-related bits can be
 * combined.
 */
using System;

namespace Zallevia.ComponentData.Contract
{
    [Flags]
    public enum ComponentActions
    {
        Default = 0,
        OpenToolOnDelete = 0x0001,
        DontOpenToolOnDelete = 0x0002
    }
}
