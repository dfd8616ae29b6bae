using System;
using Zallevia.Tool.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    /// <summary>
    /// Declared nowhere in the checkout; written from its users like the other INeed* injections: the bootstrapper (029) hands
    /// the host to instances that implement it, the CODESYS editor page (045) asks it for the editor views.
    /// </summary>
    public interface INeedHost
    {
        Func<IHost> Host { get; set; }
    }
}
