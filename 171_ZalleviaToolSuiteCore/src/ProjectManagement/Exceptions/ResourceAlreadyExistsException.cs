/*
 * ResourceException for an existing resource; the constructors that take a key store it in Key,
 * and the others leave Key null.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    public class ResourceAlreadyExistsException : ResourceException
    {
        public ResourceAlreadyExistsException(string message, string key) : base(message, key)
        {
        }

        public ResourceAlreadyExistsException(string message) : base(message)
        {
        }

        public ResourceAlreadyExistsException()
        {
        }

        public ResourceAlreadyExistsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ResourceAlreadyExistsException(string message, string key, Exception innerException) : base(message, key, innerException)
        {
        }
    }
}
