/*
 * Exception for calls that need an activated plugin. It adds no data beyond Exception and offers
 * three standard constructors.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginNotActivatedException : Exception
    {
        public PluginNotActivatedException(string message)
            : base(message)
        {
        }

        public PluginNotActivatedException()
        {
        }

        public PluginNotActivatedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
