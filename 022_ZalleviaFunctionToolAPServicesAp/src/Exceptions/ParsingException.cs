using System;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Exceptions
{
    /// <summary>
    /// A device description file that can't be read into a device description.
    /// </summary>
    public class ParsingException : Exception
    {
        public ParsingException()
        {
        }

        public ParsingException(string message)
            : base(message)
        {
        }
    }
}
