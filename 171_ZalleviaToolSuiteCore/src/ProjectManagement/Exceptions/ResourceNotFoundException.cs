/*
 * ResourceException for a missing resource; the constructors with a key record it in Key, and the
 * others leave Key null.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    public class ResourceNotFoundException : ResourceException
    {
        public ResourceNotFoundException()
        {
        }

        public ResourceNotFoundException(string message, string key) : base(message, key)
        {
        }

        public ResourceNotFoundException(string message) : base(message)
        {
        }

        public ResourceNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ResourceNotFoundException(string message, string key, Exception innerException) : base(message, key, innerException)
        {
        }
    }
}
