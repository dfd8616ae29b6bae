/*
 * Combinable bit flags for member modifiers; None is zero, meaning no flag set.
 */
using System;
using Zallevia.Common.Logging;

namespace Zallevia.Common.Code
{
    [Flags]
    public enum Modifier
    {
        None = 0,
        Static = 1,
        Const = 2,
        Readonly = 4,
        Private = 256,
    }


}
