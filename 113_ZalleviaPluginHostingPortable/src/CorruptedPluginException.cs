/*
 * Exception for a plugin whose required assemblies are missing. PluginToken throws it from its
 * constructor and fills ErrorMessages with the missing-assembly states and Token with itself.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class CorruptedPluginException : Exception
    {
        public CorruptedPluginException()
        {
        }

        public CorruptedPluginException(string message)
            : base(message)
        {
        }

        public CorruptedPluginException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public CorruptedPluginException(string message, List<PluginErrorState> errorMessages, PluginTokenBase token)
            : base(message)
        {
            ErrorMessages = errorMessages;
            Token = token;
        }

        /// <summary>
        /// Both properties stay null unless the four-argument constructor was used.
        /// </summary>
        public List<PluginErrorState> ErrorMessages { get; private set; }
        public PluginTokenBase Token { get; private set; }
    }
}
