/*
 * Wraps an exception, reusing its message and keeping it as the inner exception.
 */
using System;

namespace Zallevia.ToolSuite.Core.Exceptions
{
    class ImportConnectionException : Exception
    {
        public ImportConnectionException(Exception ex)
            : base(ex.Message, ex) { }
    }
}
