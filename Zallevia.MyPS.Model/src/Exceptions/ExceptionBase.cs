using System;

namespace Zallevia.MyPS.Model.Exceptions
{
    /// <summary>
    /// Base of the MyPS exceptions.
    /// </summary>
    public abstract class ExceptionBase : Exception
    {
        protected ExceptionBase(string message) : base(message) { }

        protected ExceptionBase(string message, Exception innerException) : base(message, innerException) { }
    }
}
