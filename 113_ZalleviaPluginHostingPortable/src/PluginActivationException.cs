/*
 * Exception for failed plugin activation, thrown by PluginMonitor when activation is repeated, no
 * activator fits or the activator fails. Token identifies the plugin.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{

    public class PluginActivationException : Exception
    {
        /// <summary>
        /// Chains to the three-argument constructor with no inner exception.
        /// </summary>
        public PluginActivationException(string message, PluginTokenBase token)
            : this(message, null, token)
        {

        }

        public PluginActivationException(string message, Exception innerException, PluginTokenBase token)
            : base(message, innerException)
        {
            Token = token;
        }

        /// <summary>
        /// Constructors without a token leave Token null.
        /// </summary>
        public PluginActivationException()
        {
        }

        public PluginActivationException(string message)
            : base(message)
        {
        }

        public PluginActivationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public PluginTokenBase Token { get; private set; }
    }
}
