/*
 * Base exception for import failures, carrying only a message.
 */
using System;

namespace Zallevia.ToolSuite.Importer
{
    public class ImportException : Exception
    {
        public ImportException(string message)
            : base(message)
        {
        }
    }
}
