/*
 * Exception for a deactivation request on a monitor that holds no instance. It carries the
 * monitor's token so the caller can tell which plugin it was.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginDeactivationException : Exception
    {
        public PluginDeactivationException(string message, PluginTokenBase token)
            : base(message)
        {
            Token = token;
        }

        public PluginDeactivationException()
        {
        }

        public PluginDeactivationException(string message)
            : base(message)
        {
        }

        public PluginDeactivationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Null unless the token constructor was used.
        /// </summary>
        public PluginTokenBase Token { get; private set; }
    }
}
