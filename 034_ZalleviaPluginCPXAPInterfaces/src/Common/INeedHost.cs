using System;
using Zallevia.Tool.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    /// <summary>
    /// Hands the host to instances that implement it, like the other INeed* injections; the CODESYS editor page asks it
    /// for the editor views.
    /// </summary>
    public interface INeedHost
    {
        Func<IHost> Host { get; set; }
    }
}
