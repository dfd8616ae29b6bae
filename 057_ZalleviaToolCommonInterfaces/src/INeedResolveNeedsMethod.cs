using System;

namespace Zallevia.Tool.Common.Interfaces
{
    /// <summary>
    /// Provides a settable method to resolve dependencies, i.e. populates properties needing instances of other services.
    /// </summary>
    public interface INeedResolveNeedsMethod
    {
        /// <summary>
        /// To be injected the method that can be called to resolve dependencies, i.e. populates properties needing instances of other services.
        /// </summary>
        Action<object> ResolveNeeds { get; set; }
    }
}
