/*
 * Defines an exception type whose only constructor takes no arguments.
 */
using System;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Exceptions
{
    public class SignatureMismatchException: Exception
    {
        /// <summary>
        /// No message is passed, so Message shows the default text from Exception.
        /// </summary>
        public SignatureMismatchException(): base() { }
    }
}
