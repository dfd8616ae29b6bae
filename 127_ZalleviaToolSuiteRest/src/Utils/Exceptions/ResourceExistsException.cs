/*
 * Error for a resource that already exists; the exception filter answers it with HTTP 400 and does
 * not send Location.
 */
using System;

namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class ResourceExistsException : ZalleviaRestApiException
    {
        public Uri Location { get;}

        public ResourceExistsException(string message, Uri location)
            : base(message)
        {
            Location = location;
        }
    }
}
