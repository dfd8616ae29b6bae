using System;

namespace Zallevia.Commissioning.Common.Interfaces
{
    // Declared nowhere in the checkout; written from its implementers (assistant view models), which get the
    // method that fills their dependencies handed in.

    public interface INeedResolveNeedsMethod
    {
        Action<object> ResolveNeeds { get; set; }
    }
}
