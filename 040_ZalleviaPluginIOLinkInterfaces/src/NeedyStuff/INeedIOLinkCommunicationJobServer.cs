using System;
using Zallevia.Commissioning.Common.AsyncJobServer;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// An IO-Link communication job server which allows IO-Link jobs to run asyncronously.
    /// </summary>
    public interface INeedIOLinkCommunicationJobServer
    {
        /// <summary>
        /// Gets or sets a function which returns the IO-Link communication job server from a dependency injection container.
        /// </summary>
        Func<AsyncJobServerImpl<object>> CommunicationServer { get; set; }
    }
}
