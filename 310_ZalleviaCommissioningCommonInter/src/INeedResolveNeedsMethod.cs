using System;

namespace Zallevia.Commissioning.Common.Interfaces
{
    // Its implementers (assistant view models) get the method that fills their dependencies handed in.

    public interface INeedResolveNeedsMethod
    {
        Action<object> ResolveNeeds { get; set; }
    }
}
